/*
 * Drives the main window through a set of named screens. Each CambiaStato call logs the move and
 * may be cancelled by the exit guards for the device library and WiXard. It then closes or opens
 * the active form, sets the title bar and, for LOAD_CENTRALE, picks a device library from the
 * customer's database records. The previous and target states are recorded before the switch runs,
 * but the current state is written only at its end, so code reached during the switch still sees
 * the state being left. Next and Preview only map the current state to a target and go through
 * CambiaStato.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using NorleNor;
using CalvaTix.QDB3;
using CalvaTix;
using QConvert = CalvaTix.QConvert;
using Xtream;
using Bik3;
using Raptor;
using Foggy;
using Xgsm;
using Jalranex.Wixard;
using Jalranex.Forms;

namespace Jalranex.Class
{
    public class GestioneStato
    {
        /// <summary>
        /// Customer code read by MOSTRA_CLIENTE, MODIFICA_CLIENTE and LOAD_CENTRALE; ResetVars sets
        /// it back to 0 on entering LOGIN, START or READY, so it has to be assigned after those
        /// moves and before a customer screen is entered.
        /// </summary>
        public int codiceCliente = 0;
        /// <summary>
        /// Device library opened by LOAD_CENTRALE; it is set to null before each new selection, and
        /// its Close is asked for permission whenever the state leaves LOAD_CENTRALE.
        /// </summary>
        public ICentraleLIB centraleLIB = null;

        /// <summary>
        /// Main window whose active form the states replace; it is null with the parameterless
        /// constructor, so any state that uses frmMain needs the FrmMain constructor.
        /// </summary>
        private FrmMain frmMain = null;
        /// <summary>
        /// Set from outside; when true, leaving WIXARD first asks the user to confirm losing
        /// pending changes.
        /// </summary>
        public bool wixard_not_save = false;

        public enum STATI
        {
            NONE,
            START,
            READY,
            LOGIN,
            RESTART,
            IMPORT_DATA,
            MOSTRA_CLIENTI,
            NUOVO_CLIENTE,
            MOSTRA_CLIENTE,
            MODIFICA_CLIENTE,
            OPZIONI_ACCOUNT,
            SYNC_PC_SERVER,
            OPZIONI_PROGRAMMA,
            REMOTE_RECALL,
            UPDATE_APP,
            LOAD_CENTRALE,
            WIXARD,
            FORCE_NORLENOR,
            CLOSE
        };

        /// <summary>
        /// CambiaStato writes stato_precedente and stato_successivo before its switch and
        /// stato_corrente only after it, so during the switch StatoSuccessivo already names the
        /// target while StatoCorrente still names the old state.
        /// </summary>
        private STATI stato_precedente = STATI.NONE;
        private STATI stato_corrente = STATI.NONE;
        private STATI stato_successivo = STATI.NONE;

        /// <summary>
        /// Set together with is_administrative_mode on entering LOGIN: both true when
        /// Program.PASSWORD_LOGIN has non-blank text, both false otherwise.
        /// </summary>
        public bool logged_in = false;

        public bool is_administrative_mode = false;



        /// <summary>
        /// Shorthand that looks up the translated text for s through the program's language
        /// manager.
        /// </summary>
        static string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        #region INIZIALIZZAZIONE

        /// <summary>
        /// Inizilizza stato
        /// </summary>
        public GestioneStato(FrmMain frmMain)
        {
            // Moving from NONE to START closes any active form on the main window and resets
            // codiceCliente.
            this.frmMain = frmMain;
            CambiaStato(STATI.START);
        }

        /// <summary>
        /// Leaves the state at NONE: CambiaStato returns at its same-state check, so nothing is
        /// logged and no form is touched.
        /// </summary>
        public GestioneStato()
        {
            this.frmMain = null;
            CambiaStato(STATI.NONE);
        }
        #endregion

        #region METODI GESTIONE STATO
        /// <summary>
        /// Only codiceCliente is cleared; the login flags, centraleLIB and the three states are
        /// kept.
        /// </summary>
        private void ResetVars()
        {
            codiceCliente = 0;
        }

        public STATI StatoCorrente
        {
            get { return stato_corrente; }
        }

        public STATI StatoPrecedente
        {
            get { return stato_precedente; }
        }

        public STATI StatoSuccessivo
        {
            get { return stato_successivo; }
        }


        /// <summary>
        /// Only START has a forward step, and since its target is START itself CambiaStato returns
        /// at the same-state check without changes; any other state is only logged.
        /// </summary>
        public void Next()
        {
            switch (stato_corrente)
            {
                case STATI.START:
                    CambiaStato(STATI.START);
                    break;
                default:
                    Program.gestoreLog.WriteLine("Impossibile passare allo stato successivo di " + stato_corrente + ".");
                    break;
            }
        }

        /// <summary>
        /// Customer detail, new and edit screens go back to MOSTRA_CLIENTI, and MOSTRA_CLIENTI goes
        /// back to START; START maps to itself, which CambiaStato ignores, and other states are
        /// only logged.
        /// </summary>
        public void Preview()
        {
            switch (stato_corrente)
            {
                case STATI.START:
                    CambiaStato(STATI.START);
                    break;
                case STATI.MOSTRA_CLIENTI:
                    CambiaStato(STATI.START);
                    break;
                case STATI.MOSTRA_CLIENTE:
                    CambiaStato(STATI.MOSTRA_CLIENTI);
                    break;
                case STATI.NUOVO_CLIENTE:
                    CambiaStato(STATI.MOSTRA_CLIENTI);
                    break;
                case STATI.MODIFICA_CLIENTE:
                    CambiaStato(STATI.MOSTRA_CLIENTI);
                    break;
                default:
                    Program.gestoreLog.WriteLine("Impossibile passare allo stato precedentre di " + stato_corrente + ".");
                    break;
            }
        }

        /// <summary>
        /// Returns early, leaving every field unchanged, when the target equals the current state
        /// or when an exit guard is refused; otherwise the target's case runs and the current state
        /// becomes the target, or MOSTRA_CLIENTI when LOAD_CENTRALE cannot load a library.
        /// </summary>
        public void CambiaStato(STATI stato_destinazione)
        {
            if (stato_corrente == stato_destinazione)//se e' lo stesso stato non fare nulla
                return;

            Program.gestoreLog.WriteLine("Inizio passaggio dallo stato " + stato_corrente.ToString() + " allo stato " + stato_destinazione.ToString());

            // The && order matters: Close is called only when really leaving LOAD_CENTRALE with a
            // library loaded, and a false result cancels the change before any state field is
            // touched.
            if (stato_corrente == STATI.LOAD_CENTRALE
                && stato_destinazione != STATI.LOAD_CENTRALE
                && centraleLIB != null
                && !centraleLIB.Close())
            {//se sono in centrale e sto uscendo e devo chiudere la centrale
                Program.gestoreLog.WriteLine("Uscita dalla libreria di gestione della centrale annullata dall'utente");
                return;//annullo uscita dalla centrale
            }
            // The confirmation box appears only when wixard_not_save is true; No cancels the
            // change, Yes lets it go on.
            if (stato_corrente == STATI.WIXARD
                && stato_destinazione != STATI.WIXARD
                && wixard_not_save
                && MessageBox.Show(_TL("Uscendo senza salvare perderai eventuali modifiche pendenti.\nContinuare ugualmente?"),
                _TL("Attenzione"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {//se sono in wixard e sto uscendo senza salvare
                Program.gestoreLog.WriteLine("Uscita da wixard annullata dall'utente");
                return;//annullo uscita da wixard
            }
            // Recorded before the switch so the screens opened below can read StatoPrecedente and
            // StatoSuccessivo; a nested CambiaStato from inside a case overwrites both with its
            // own values.
            stato_precedente = stato_corrente;
            stato_successivo = stato_destinazione;

            switch (stato_destinazione)
            {
                // LOGIN closes the current form and opens none; both login flags depend only on
                // whether a non-blank password is configured.
                case STATI.LOGIN:
                    frmMain.CloseActiveForm();
                    ResetVars();
                    if (Program.PASSWORD_LOGIN.Trim() != "")
                    {
                        logged_in = true;
                        is_administrative_mode = true;
                    }
                    else
                    {
                        logged_in = false;
                        is_administrative_mode = false;
                    }
                    break;
                case STATI.START:
                    frmMain.CloseActiveForm();
                    ResetVars();
                    break;
                // READY re-enables every action bar button and shows the welcome title with the
                // user's name before choosing the next screen.
                case STATI.READY:
                    ResetVars();
                    FrmMain.frmActionBar.EnableAll();
                    FrmMain.SetTitleBarText(_TL("Benvenuto") + " " + Program.NOME_UTENTE);

                    // In forced NorleNor mode READY goes straight on to FORCE_NORLENOR. That nested
                    // call sets stato_corrente to FORCE_NORLENOR, and the final assignment of this
                    // outer call then sets it back to READY.
                    if (Program.FORCE_NORLENOR_MODE)
                    {
                        FrmMain.gestoreStato.CambiaStato(STATI.FORCE_NORLENOR);
                    }
                    else
                    {
                        frmMain.OpenActiveForm(new FrmReady());
                    }
                    break;
                case STATI.MOSTRA_CLIENTI:
                    FrmMain.SetTitleBarText(_TL("Lista clienti"));
                    frmMain.OpenActiveForm(new FrmListaClienti());
                    break;
                case STATI.NUOVO_CLIENTE:
                    FrmMain.SetTitleBarText(_TL("Inserimento nuovo cliente"));
                    frmMain.OpenActiveForm(new FrmNewCli());
                    break;
                // MOSTRA_CLIENTE and MODIFICA_CLIENTE open the same customer form for
                // codiceCliente, with false for MOSTRA_CLIENTE and true for MODIFICA_CLIENTE; if
                // the code was reset and not set again the title shows 0.
                case STATI.MOSTRA_CLIENTE:
                    FrmMain.SetTitleBarText(String.Format(_TL("Informazioni sul cliente {0}"), codiceCliente.ToString()));
                    frmMain.OpenActiveForm(new FrmNewCli(codiceCliente, false));
                    break;
                case STATI.MODIFICA_CLIENTE:
                    FrmMain.SetTitleBarText(String.Format(_TL("Modifica anagrafica cliente {0}"), codiceCliente.ToString()));
                    frmMain.OpenActiveForm(new FrmNewCli(codiceCliente, true));
                    break;
                case STATI.OPZIONI_ACCOUNT:
                    // The account form depends on Program.I_AM_ADMINISTRATOR, not on the
                    // is_administrative_mode flag set at LOGIN.
                    if (Program.I_AM_ADMINISTRATOR)
                    {
                        FrmMain.SetTitleBarText(_TL("Opzioni account amministratore"));
                        frmMain.OpenActiveForm(new FrmCfgAdmin(true));
                    }
                    else
                    {
                        FrmMain.SetTitleBarText(_TL("Opzioni account operatore"));
                        frmMain.OpenActiveForm(new FrmCfgUser(true));
                    }
                    break;
                // No form is opened here; the import runs on frmMain's BackgroundWorker, whose
                // RunWorkerAsync throws if that worker is still busy. In forced NorleNor mode the
                // action bar buttons are hidden first.
                case STATI.IMPORT_DATA:
                    if (Program.FORCE_NORLENOR_MODE)
                        FrmMain.frmActionBar.HideAllButton();
                    frmMain.bgw_import.RunWorkerAsync();
                    break;
                case STATI.SYNC_PC_SERVER:
                    FrmMain.SetTitleBarText(_TL("Sincronizzazione PC / SERVER"));
                    frmMain.OpenActiveForm(new FrmSincronizza());
                    break;
                // Reuses the sync form limited to application updates, with the full-export
                // checkbox hidden before the form is shown.
                case STATI.UPDATE_APP:
                    FrmMain.SetTitleBarText(_TL("Aggiornamento applicazione"));
                    FrmSincronizza frmSinc = new FrmSincronizza();
                    frmSinc.cerca_solo_aggiornamenti_applicazione = true;
                    frmSinc.chkExportFull.Hide();
                    frmMain.OpenActiveForm(frmSinc);
                    break;
                case STATI.OPZIONI_PROGRAMMA:
                    FrmMain.SetTitleBarText(_TL("Opzioni programma"));
                    frmMain.OpenActiveForm(new FrmOpzioni());
                    break;
                case STATI.REMOTE_RECALL:
                    FrmMain.SetTitleBarText(_TL("Riprogrammazione remota"));
                    frmMain.OpenActiveForm(new FrmRemoteConnect());
                    break;
                case STATI.WIXARD:
                    FrmMain.SetTitleBarText("WiXard");
                    // The WiXard control gets the fixed name ctrlwixard before it becomes the
                    // active form.
                    WixardMain ctrlwixard = new WixardMain();
                    ctrlwixard.Name = "ctrlwixard";
                    frmMain.OpenActiveForm(ctrlwixard);
                    break;
                case STATI.FORCE_NORLENOR:
                    // Opens the NorleNor module with no customer (code 0), type 999 and version 0,
                    // the same pair the LOAD_CENTRALE dispatch maps to NorlenorClass.
                    CoreLib.CentraleLIB.MainParameters cl_forcehpsoft_params = new MainParameters(0, 999, 0, Program.gestoreLog, Program.gestoreLingua, Program.gestoreSkin, Program.mainXML, FrmMain.frmActionBar.lbl_Title, ".\\Config\\");
                    // Kept in a local variable, not in centraleLIB, so the LOAD_CENTRALE exit
                    // guard does not apply to it.
                    ICentraleLIB cl_forcehpsoft = new NorleNor.NorlenorClass();
                    cl_forcehpsoft.Init(cl_forcehpsoft_params);
                    Program.gestoreLog.WriteLine("Caricata libreria norlenor");
                    frmMain.OpenActiveForm(cl_forcehpsoft.GetActiveForm(), false);
                    FrmMain.frmActionBar.HideBAR();
                    break;
                case STATI.LOAD_CENTRALE:
                    // Both stay 0 when no valid device is found; the pair 0/0 matches no library
                    // below and leads to the error branch.
                    int tipo_centrale = 0;
                    int versione_centrale = 0;
                    CoreLib.CentraleLIB.MainParameters cl_params = null;

                    #region Recupero codice centrale dal db
                    // Builds candidate devices as "code~version" strings from the customer's row,
                    // then drops invalid ones and may add other known versions before one is
                    // chosen.
                    using (QDB q_clienti = new QDB())
                    {
                        List<string> centrali_eeprom = new List<string>();

                        // If the customer query fails the list stays empty; otherwise the first
                        // entry comes from codice_centrale and versione, added even when they are
                        // blank.
                        if (q_clienti.SetQuery("select * from clienti where codice='" + codiceCliente + "'"))
                        {
                            centrali_eeprom.Add(q_clienti.GetRecordString(0, "codice_centrale") + "~" + q_clienti.GetRecordString(0, "versione"));

                            //leggo dal record attuale nella tabella clienti tutti i campi codice_centrale[Index] se esistono
                            //se il record codice_centrale[Index] ed il record versione[Index] esistono allora inserisco nella lista centrali_eeprom
                            for (int c = 2; q_clienti.GetDataTable().Columns.Contains("codice_centrale" + c) && q_clienti.GetDataTable().Columns.Contains("versione" + c); c++)
                            {
                                // Scanning starts at suffix 2 and stops at the first suffix where
                                // either column is missing; a pair is kept only when both values
                                // are non-empty and the code is not "0".
                                if (q_clienti.GetRecordString(0, "codice_centrale" + c) != "" 
                                    && q_clienti.GetRecordString(0, "versione" + c) != ""
                                    && q_clienti.GetRecordString(0, "codice_centrale" + c) != "0")
                                {
                                    centrali_eeprom.Add(q_clienti.GetRecordString(0, "codice_centrale" + c) + "~" + q_clienti.GetRecordString(0, "versione" + c));
                                }
                            }
                        }

                        //elimino dalla lista eeprom tutti quelle che non sono validate
                        for (int i = centrali_eeprom.Count - 1; i >= 0; i--)
                        {
                            // The loop walks backwards so RemoveAt(i) only shifts entries already
                            // checked. An entry whose code and version have no row in the centrali
                            // table is dropped, while an entry without a '~' is left in place.
                            string[] centrale_eeprom_validate = centrali_eeprom[i].Trim().Split('~');
                            if (centrale_eeprom_validate.Length > 1)//controllo codice e versione validi
                            {
                                string codice_centrale = centrale_eeprom_validate[0].Trim();
                                string versione = centrale_eeprom_validate[1].Trim();

                                q_clienti.SetQuery("select codice, versione from centrali where codice=" + QConvert.GetIntOrZero(codice_centrale) + " and versione=" + QConvert.GetIntOrZero(versione));
                                if(q_clienti.GetDataTable().Rows.Count == 0)//se codice e versione non sono validi
                                {
                                    centrali_eeprom.RemoveAt(i);
                                }
                            }
                        }

                        //se per il cliente non è presente nessun log eeprom
                        //allora per ogni centrale trovata aggiunge alla lista le altre versioni conosciute
                        //inserendo solo quelle che hanno versione diversa da quella inizialmente trovata
                        q_clienti.SetQuery("select count(1) as c from log_eeprom_centrali where codiceCliente='"+codiceCliente+"'");
                        // Reads the count column of the first row; zero means the customer has no
                        // eeprom log rows.
                        if(q_clienti.GetRecordInteger(0, 0) == 0)
                        {
                            // Example: for an entry "160~256" and a hash listing 256 and 512 under
                            // 160, "160~512" is added; the version already present is skipped by
                            // comparing text.
                            Dictionary<int, List<int>> list_versions = FrmNewCli.GetVersionHash();
                            // Additions go to a separate list appended after the loop, because
                            // adding to centrali_eeprom while the foreach enumerates it would
                            // throw InvalidOperationException.
                            List<string> eeprom_aggiunte = new List<string>();
                            
                            //per ogni centrale_eeprom_x aggiungo anche:
                            //centrale_eeprom_x + centrale_versione_y dove c'è una versione diversa dalla principale
                            foreach (string eeprom in centrali_eeprom)
                            {
                               string[] eeprom_x_versione_y = eeprom.Split('~');
                               string centrale_x = eeprom_x_versione_y[0];
                               string versione_y = eeprom_x_versione_y[1];
                               int centrale_x_int = QConvert.GetIntOrZero(centrale_x);
                               int versione_y_int = QConvert.GetIntOrZero(versione_y);
                               if (list_versions.ContainsKey(centrale_x_int))
                               {
                                   foreach (int version in list_versions[centrale_x_int])
                                   {
                                       if (version.ToString() != versione_y)
                                       {
                                           eeprom_aggiunte.Add(centrale_x + "~" + version.ToString());
                                       }
                                   }
                               }
                            }
                            centrali_eeprom.AddRange(eeprom_aggiunte);
                        }
                        tipo_centrale = 0;
                        versione_centrale = 0;

                        //mostro la finestra per la scelta della centrale solo se ci sono almeno due eeprom da scegliere
                        if (centrali_eeprom.Count > 1)
                        {
                            // The chooser is skinned and translated before its buttons are built
                            // from the list, then shown modally.
                            FrmSceltaCentrale frm_scelta_centrale = new FrmSceltaCentrale();
                            Program.gestoreSkin.ApplyToForm(frm_scelta_centrale);//setto la skin
                            Program.gestoreLingua.TranslateForm(frm_scelta_centrale);//faccio la traduzione
                            frm_scelta_centrale.LoadButton(codiceCliente, centrali_eeprom);
                            frm_scelta_centrale.ShowDialog();
                            // Cancel, an empty key or a key without '~' sends the user back to the
                            // customer list; the nested call completes that move, so this call
                            // returns without its own final assignment.
                            if (!frm_scelta_centrale.premuto_ok || frm_scelta_centrale.key_pressed == "" || frm_scelta_centrale.key_pressed.Split('~').Length < 2)
                            {
                                stato_destinazione = STATI.MOSTRA_CLIENTI;
                                this.CambiaStato(stato_destinazione);
                                return;
                            }
                            // The chosen key has the same "code~version" form as the list entries,
                            // so "118~512" gives type 118 and version 512.
                            string[] tipo_versione = frm_scelta_centrale.key_pressed.Split('~');
                            tipo_centrale = QConvert.GetIntOrZero(tipo_versione[0].Trim());
                            versione_centrale = QConvert.GetIntOrZero(tipo_versione[1].Trim());
                        }
                        // With no entries left, type and version keep their 0 values.
                        if (centrali_eeprom.Count == 1)//se e' presente una sola centrale
                        {
                            string[] tipo_versione = centrali_eeprom[0].Split('~');
                            if (tipo_versione.Length > 1)
                            {
                                tipo_centrale = QConvert.GetIntOrZero(tipo_versione[0].Trim());
                                versione_centrale = QConvert.GetIntOrZero(tipo_versione[1].Trim());
                            }
                        }
                    }
                    #endregion

                    // The customer code and the chosen type and version are passed with the shared
                    // log, language, skin and XML managers, the title label and the config folder
                    // path.
                    cl_params = new MainParameters(codiceCliente,
                        tipo_centrale,
                        versione_centrale,
                        Program.gestoreLog,
                        Program.gestoreLingua,
                        Program.gestoreSkin,
                        Program.mainXML,
                        FrmMain.frmActionBar.lbl_Title,
                        ".\\Config\\");

                    // Cleared so that an unmatched pair leaves it null. Each block below tests
                    // type and version; only the 113 test starts an else-if chain through
                    // NORLENOR, FOGGY and XGSM, the others are separate ifs. For example type 160
                    // with version 512 gets Bik3Class, and type 177 with version 256 gets
                    // RaptorClass.
                    centraleLIB = null;

                    // XTREAM
                    if (tipo_centrale == 117 || tipo_centrale == 111)
                        if (versione_centrale == 256 || versione_centrale == 512)
                        {
                            centraleLIB = new XtreamClass();
                            centraleLIB.Init(cl_params);
                        }
                    if (tipo_centrale == 116 || tipo_centrale == 110)
                        if (versione_centrale == 256 || versione_centrale == 512)
                        {
                            centraleLIB = new XtreamClass();
                            centraleLIB.Init(cl_params);
                        }
                    if (tipo_centrale == 115 || tipo_centrale == 109)
                        if (versione_centrale == 256 || versione_centrale == 512)
                        {
                            centraleLIB = new XtreamClass();
                            centraleLIB.Init(cl_params);
                        }
                    if (tipo_centrale == 114 || tipo_centrale == 108)
                        if (versione_centrale == 256 || versione_centrale == 512)
                        {
                            centraleLIB = new XtreamClass();
                            centraleLIB.Init(cl_params);
                        }
                    // Type 113 is accepted only with version 256, while the pairs above also
                    // accept 512.
                    if (tipo_centrale == 113 && versione_centrale == 256)
                    {
                        centraleLIB = new XtreamClass();
                        centraleLIB.Init(cl_params);
                    }

                    // NORLENOR
                    else if (tipo_centrale == 999 && versione_centrale == 0)
                    {
                        centraleLIB = new NorleNor.NorlenorClass();
                        centraleLIB.Init(cl_params);
                    }

                    // FOGGY
                    else if (tipo_centrale == 998 && versione_centrale == 0)
                    {
                        centraleLIB = new Foggy.FoggyClass();
                        centraleLIB.Init(cl_params);
                    }

                    // XGSM
                    else if (tipo_centrale == 118 && versione_centrale == 512)
                    {
                        centraleLIB = new Xgsm.XgsmClass();
                        centraleLIB.Init(cl_params);
                    }
                    else if (tipo_centrale == 140 && versione_centrale == 512)
                    {
                        centraleLIB = new Xgsm.XgsmClass();
                        centraleLIB.Init(cl_params);
                    }
                    else if (tipo_centrale == 119 && versione_centrale == 512)
                    {
                        centraleLIB = new Xgsm.XgsmClass();
                        centraleLIB.Init(cl_params);
                    }

                    // BIK 3
                    if (tipo_centrale == 160 || tipo_centrale == 168)
                        if (versione_centrale == 256 || versione_centrale == 512)
                        {
                            centraleLIB = new Bik3Class();
                            centraleLIB.Init(cl_params);
                        }

                    if (tipo_centrale == 161 || tipo_centrale == 169)
                        if (versione_centrale == 256 || versione_centrale == 512)
                        {
                            centraleLIB = new Bik3Class();
                            centraleLIB.Init(cl_params);
                        }

                    if (tipo_centrale == 162 || tipo_centrale == 170)
                        if (versione_centrale == 256 || versione_centrale == 512)
                        {
                            centraleLIB = new Bik3Class();
                            centraleLIB.Init(cl_params);
                        }

                    if (tipo_centrale == 163 || tipo_centrale == 171)
                        if (versione_centrale == 256 || versione_centrale == 512)
                        {
                            centraleLIB = new Bik3Class();
                            centraleLIB.Init(cl_params);
                        }
                    if (tipo_centrale == 164 || tipo_centrale == 172)
                        if (versione_centrale == 256 || versione_centrale == 512)
                        {
                            centraleLIB = new Bik3Class();
                            centraleLIB.Init(cl_params);
                        }

                    // RAPTOR
                    if (tipo_centrale >= 176 && tipo_centrale <= 180)
                        if (versione_centrale == 256 || versione_centrale == 512)
                        {
                            centraleLIB = new RaptorClass();
                            centraleLIB.Init(cl_params);
                        }

                    // ANT (AND)
                    if (tipo_centrale >= 156 && tipo_centrale <= 157 && versione_centrale == 256)
                    {
                        // Types 156 and 157 also load RaptorClass, but only with version 256.
                        centraleLIB = new RaptorClass();
                        centraleLIB.Init(cl_params);
                    }

                    // On success the library's own form becomes the active form and the action bar
                    // is hidden, as for FORCE_NORLENOR.
                    if (centraleLIB != null)
                    {
                        Program.gestoreLog.WriteLine("Caricata libreria centrale: " + centraleLIB.ToString());
                        frmMain.OpenActiveForm(centraleLIB.GetActiveForm(), false);
                        FrmMain.frmActionBar.HideBAR();
                    }
                    else
                    {
                        // The template is translated first and the two numbers are formatted into
                        // it afterwards.
                        String errore = String.Format(_TL("Impossibile caricare la centrale associata al cliente.\n" +
                            "Tipologia non gestita:\n" +
                            "Tipo centrale: {0}\n" +
                            "Versione eeprom: {1}"), tipo_centrale, versione_centrale);
                        Program.gestoreLog.WriteLine(errore);
                        MessageBox.Show(errore, _TL("Centrale non gestita"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The target is switched to MOSTRA_CLIENTI before the nested call, so the
                        // final assignment after the switch also records MOSTRA_CLIENTI rather
                        // than LOAD_CENTRALE.
                        stato_destinazione = STATI.MOSTRA_CLIENTI;
                        this.CambiaStato(stato_destinazione);
                    }

                    break;
                case STATI.RESTART:
                    frmMain.CloseActiveForm();
                    // Application.Restart closes the application and starts a new instance.
                    System.Windows.Forms.Application.Restart();
                    break;
                case STATI.CLOSE:
                    // Set before the forms close, so code run while frmMain closes already reads
                    // CLOSE.
                    stato_corrente = STATI.CLOSE;
                    frmMain.CloseActiveForm();
                    frmMain.Close();
                    break;
            }
            //Forzo lo stato corrente ad essere stato_destinazione
            stato_corrente = stato_destinazione;

            Program.gestoreLog.WriteLine("Stato corrente: " + stato_corrente.ToString());
        }
        #endregion
    }
}
