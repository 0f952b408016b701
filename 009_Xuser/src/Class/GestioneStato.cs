/*
 * Drives which screen the main window shows, as a state machine whose single entry point is
 * CambiaStato. A transition ignores a request for the current state, asks a loaded controller
 * library to close before leaving LOAD_CENTRALE, records the previous and target states, runs the
 * branch for the target (closing or opening the active form, setting the title bar, starting the
 * import worker, restarting or closing the application) and then stores the target as current.
 * Next and Preview map the current state to a neighbour and call CambiaStato. codiceCliente is
 * shared input that callers set before the customer and controller states. START, READY and LOGIN
 * clear it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xuser.Forms;
using CalvaTix;
using CalvaTix.QDB3;
using System.Windows.Forms;
using CoreLib.CentraleLIB;

namespace Xuser.Class
{
    public class GestioneStato
    {
        /// <summary>
        /// Every value except NONE has its own branch in CambiaStato. NONE is the default value of
        /// the three state fields, so a new instance starts in it.
        /// </summary>
        public enum STATI
        {
            NONE                            =   0,
            
            START                           =   1,
            READY                           =   2, 
            
            LOGIN                           =   3,
            RESTART                         =   4,
            IMPORT_DATA                     =   5,

            MOSTRA_CLIENTI                  =   6,
            NUOVO_CLIENTE                   =   7,
            MOSTRA_CLIENTE                  =   8,
            MODIFICA_CLIENTE                =   9,

            OPZIONI_ACCOUNT                 =   10,
            SYNC_PC_SERVER                  =   11,
            OPZIONI_PROGRAMMA               =   12,
            UPDATE_APP                      =   13,
            LOAD_CENTRALE                   =   14,
            
            CLOSE                           = 15,
        };

        /// <summary>
        /// Customer code read by the MOSTRA_CLIENTE, MODIFICA_CLIENTE and LOAD_CENTRALE branches.
        /// It must be set before those transitions, and ResetVars sets it back to 0.
        /// </summary>
        public int codiceCliente = 0;

        /// <summary>
        /// Assigned only in the LOAD_CENTRALE branch and left null when no controller code matches.
        /// Its Close result is checked before any transition out of LOAD_CENTRALE.
        /// </summary>
        public CoreLib.CentraleLIB.ICentraleLIB centraleLIB;
        
        /// <summary>
        /// Null when the parameterless constructor is used. Most CambiaStato branches call methods
        /// on it, so those transitions need the FrmMain constructor.
        /// </summary>
        private FrmMain frmMain = null;

        /// <summary>
        /// Shortcut that passes a fixed UI string through the shared language manager before
        /// display.
        /// </summary>
        static string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }
        
        private STATI stato_precedente;
        private STATI stato_corrente;
        /// <summary>
        /// Holds the target of the transition in progress. Once a transition completes it equals
        /// stato_corrente.
        /// </summary>
        private STATI stato_successivo;

        public bool logged_in = false;
        public bool is_administrative_mode = false;

        /// <summary>
        /// The form is stored before CambiaStato(START) because the START branch calls
        /// CloseActiveForm on it. The state fields start as NONE, so the equality check does not
        /// stop this first transition.
        /// </summary>
        public GestioneStato(FrmMain frmMain)
        {
            this.frmMain =  frmMain;
            CambiaStato(STATI.START); 
        }

        /// <summary>
        /// stato_corrente is already NONE here, so CambiaStato returns at its first check and never
        /// reaches the null frmMain.
        /// </summary>
        public GestioneStato()
        {
            frmMain  =  null;
            CambiaStato(STATI.NONE);
        }

        private void ResetVars()
        {
            codiceCliente        = 0;
        }
        public STATI StatoCorrente
        {
            get
            {
                return stato_corrente;
            }
        }
        public STATI StatoPrecedente
        {
            get
            {
                return stato_precedente;
            }
        }
        public STATI StatoSuccessivo
        {
            get
            {
                return stato_successivo;
            }
        }
        /// <summary>
        /// Only START has a branch, and its target equals the current state, so CambiaStato returns
        /// at its first check. Every other state just writes a log line.
        /// </summary>
        public void Next()
        {
            switch (stato_corrente)
            {
                case STATI.START:
                    CambiaStato(STATI.START);
                    break;
                default:
					Program.gestoreLog.WriteLine("Impossibile passare allo stato successivo di " +stato_corrente+ ".");
                    break;
            }
            return;
        }
        /// <summary>
        /// Steps back one screen: the single-customer screens return to the customer list, the list
        /// returns to START, and unlisted states only log.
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
					Program.gestoreLog.WriteLine("Impossibile passare allo stato precedentre di " +stato_corrente+ ".");
                    break;
                
            }
            return;
        }

        /// <summary>
        /// Steps that return early (a refused library close or a cancelled controller choice) leave
        /// stato_corrente unchanged at the end of the method. When that happens, a nested
        /// CambiaStato call has already set the final state.
        /// </summary>
        public void CambiaStato(STATI stato_destinazione)
        {
            // Requesting the state already shown does nothing. This also stops a screen from being
            // rebuilt when a menu action is repeated.
            if (stato_corrente == stato_destinazione)
                return;

            Program.gestoreLog.WriteLine("Inizio passaggio dallo stato " + stato_corrente + " allo stato " + stato_destinazione);

            // Leaving the controller screen first asks the library to close. A false result aborts
            // the transition before any state field changes, so the controller screen stays
            // active.
            if (stato_corrente == STATI.LOAD_CENTRALE &&
                stato_destinazione != STATI.LOAD_CENTRALE && 
                centraleLIB != null)
            {
                if (!centraleLIB.Close())
                {
                    Program.gestoreLog.WriteLine("Uscita dalla libreria di gestione della centrale annullata dall'utente");
                    return;
                }
            }
            
            stato_precedente = stato_corrente;
            stato_successivo = stato_destinazione;

            switch (stato_destinazione)
            {
                ///////////////////////////////////////////////////////
                // LOGIN
                ///////////////////////////////////////////////////////
                case STATI.LOGIN:
                    // Closes the current screen and clears the customer code. The two login flags
                    // are then set together, both true or both false, depending on whether an
                    // automatic administrator password is configured.
                    frmMain.CloseActiveForm();
                    ResetVars();

                    //Verifica se è presente il login automatico dell'adminstrator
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
                ///////////////////////////////////////////////////////
                // ADMIN AREA
                ///////////////////////////////////////////////////////
               
                case STATI.START:
                    frmMain.CloseActiveForm();
                    ResetVars();
                    break;
                // Unlike START, READY also re-enables the action bar and shows a welcome title
                // with the user name.
                case STATI.READY:
                    frmMain.CloseActiveForm();
                    ResetVars();
                    FrmMain.frmActionBar.EnableAll();
                    FrmMain.SetTitleBarText(_TL("Benvenuto") + " " + Program.NOME_UTENTE);
                    break;
                case STATI.MOSTRA_CLIENTI:
                    FrmMain.SetTitleBarText(_TL("Lista clienti"));
                    frmMain.OpenActiveForm(new FrmListaClienti());
                    break;
                case STATI.NUOVO_CLIENTE:
                    FrmMain.SetTitleBarText(_TL("Inserimento nuovo cliente"));
                    frmMain.OpenActiveForm(new FrmNewCli());
                    break;
                case STATI.MOSTRA_CLIENTE:
                    // Uses the same form as NUOVO_CLIENTE, built with the customer code. The
                    // second argument is false here and true for MODIFICA_CLIENTE.
                    FrmMain.SetTitleBarText(string.Format(_TL("Informazioni sul cliente {0}"), codiceCliente));
                    frmMain.OpenActiveForm(new FrmNewCli(codiceCliente, false));
                    break;
                
                case STATI.MODIFICA_CLIENTE:
                    FrmMain.SetTitleBarText(string.Format(_TL("Modifica anagrafica cliente {0}"), codiceCliente));
                    frmMain.OpenActiveForm(new FrmNewCli(codiceCliente, true));
                    break;

                case STATI.OPZIONI_ACCOUNT:
                    // The form is chosen by Program.I_AM_ADMINISTRATOR, not by the
                    // is_administrative_mode flag set at login.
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

                case STATI.IMPORT_DATA:
                    // Only starts the background import and opens no form. The state becomes
                    // IMPORT_DATA immediately while the work runs asynchronously.
                    frmMain.bgw_import.RunWorkerAsync();
                    break;

                
                case STATI.SYNC_PC_SERVER:
                    FrmMain.SetTitleBarText(_TL("Sincronizzazione PC / SERVER"));
                    frmMain.OpenActiveForm(new FrmSincronizza());
                    break;

                case STATI.UPDATE_APP:
                    FrmMain.SetTitleBarText(_TL("Aggiornamento applicazione"));
                    // Same synchronisation form as SYNC_PC_SERVER, with the flag that limits it to
                    // application updates.
                    frmMain.OpenActiveForm(new FrmSincronizza()
                    {
                        cerca_solo_aggiornamenti_applicazione = true
                    });
                    break;

                case STATI.OPZIONI_PROGRAMMA:
                    FrmMain.SetTitleBarText(_TL("Opzioni programma"));
                    frmMain.OpenActiveForm(new FrmOpzioni());
                    break;

                case STATI.LOAD_CENTRALE:
                    // Without a registration or demo mode, the registration notice is shown
                    // non-modally and the machine is sent back to START.
                    if (!Program.IS_REGISTERED && !Program.DEMO_MODE)
                    {
                        FrmNotRegistered frm = new FrmNotRegistered();
                        frm.Show();

                        CambiaStato(STATI.START);
                    }
                    else
                    {
                        // Both stay 0 when no controller is found. No 0 code matches a library
                        // branch below, so that case ends in the error message.
                        int tipo_centrale       = 0;
                        int versione_eeprom     = 0;

                        using (QDB cn = new QDB())
                        {
                            { 
                                List<string> possibili_centrali = new List<string>();
                            
                                // Each entry is stored as "code~version". The first pair is added
                                // whenever the query succeeds, even if its values are empty. The
                                // numbered pairs codice_centrale2/versione2,
                                // codice_centrale3/versione3 and so on are read while both columns
                                // exist in the result.
                                if (cn.SetQuery("select * from clienti where codice='" + codiceCliente + "'"))
                                {
                                    possibili_centrali.Add(cn.GetRecordString(0, "codice_centrale") + "~" + cn.GetRecordString(0, "versione"));
                                    for (int i = 2; cn.GetDataTable().Columns.Contains("codice_centrale" + i) &&
                                        cn.GetDataTable().Columns.Contains("versione" + i) ;i++)
                                    {
                                        // An extra pair is skipped when either field is empty or
                                        // the code is "0". For example, columns holding 12/3 and
                                        // 0/0 give the list ["12~3"].
                                        if (cn.GetRecordString(0, "codice_centrale" + i) != "" &&
                                            cn.GetRecordString(0, "versione" + i) != "" &&
                                            cn.GetRecordString(0, "codice_centrale" + i) != "0")

                                            possibili_centrali.Add(cn.GetRecordString(0, "codice_centrale" + i) + "~" + cn.GetRecordString(0, "versione" + i));
                                    }
                                }
                            
                                // Pulisco la lista delle centrali eliminando le centrali non presenti
                                for (int i = possibili_centrali.Count - 1; i >= 0 ; i--)
                                {
                                    // The list is walked backwards so RemoveAt does not shift
                                    // entries not yet visited. An entry without both parts is kept
                                    // unchanged.
                                    string[] elemento = possibili_centrali[i].Trim().Split('~');
                                    if (elemento.Length > 1)
                                    {
                                        string codice = elemento[0].Trim();
                                        string versione = elemento[1].Trim();

                                        // Non-numeric parts become 0 through GetIntOrZero. The
                                        // pair is dropped when the centrali table has no row for
                                        // it. This query replaces the customer result in cn, which
                                        // is why all customer fields were read earlier.
                                        cn.SetQuery("select codice, versione from centrali where codice=" + QConvert.GetIntOrZero(codice) + " and versione=" + QConvert.GetIntOrZero(versione));
                                        if (cn.GetDataTable().Rows.Count == 0)
                                            possibili_centrali.RemoveAt(i);
                                    }
                                }

                                // Il cliente ha più centrali: deve sceglierne una. Se ne ha solo una la seleziona automaticamente
                                tipo_centrale = 0;
                                versione_eeprom = 0;

                                // With more than one candidate, a modal chooser styled by the skin
                                // and language managers shows one button per entry. Its
                                // key_pressed value is expected back in the same "code~version"
                                // form.
                                if (possibili_centrali.Count > 1)
                                {
                                    Forms.FrmSceltaCentrale frm = new Forms.FrmSceltaCentrale();
                                    Program.gestoreSkin.ApplyToForm(frm);
                                    Program.gestoreLingua.TranslateForm(frm);
                                    
                                    frm.LoadButton(possibili_centrali);
                                    frm.ShowDialog();

                                    if (!frm.premuto_ok || frm.key_pressed == "" || frm.key_pressed.Split('~').Length < 2)
                                    {
                                        // On cancel, an empty choice or a key without '~', the
                                        // method goes back to the customer list.
                                        // stato_destinazione is reassigned before the nested call,
                                        // and the return skips the final assignment.
                                        stato_destinazione = STATI.MOSTRA_CLIENTI;
                                        CambiaStato(stato_destinazione);
                                        return;
                                    }

                                    string[] selezione = frm.key_pressed.Split('~');
                                                       
                                    tipo_centrale =  QConvert.GetIntOrZero(selezione[0].Trim());
                                    versione_eeprom = QConvert.GetIntOrZero(selezione[1].Trim());

                                }


                                // Runs only when exactly one candidate survives, because the
                                // chooser branch never changes the count. With zero candidates
                                // both values stay 0.
                                if (possibili_centrali.Count == 1 )
                                {
                                    string[] unica = possibili_centrali[0].Split('~');
                                    if (unica.Length > 1)
                                    {
                                        tipo_centrale = QConvert.GetIntOrZero(unica[0].Trim());
                                        versione_eeprom = QConvert.GetIntOrZero(unica[1].Trim());
                                    }
                                }
                            }
                        }

                        // Bundles the customer, controller code and version with the shared log,
                        // language, skin and XML objects, the action bar title label and a
                        // relative config folder for the library's Init.
                        CoreLib.CentraleLIB.MainParameters mp = new CoreLib.CentraleLIB.MainParameters(
                            codiceCliente,
                            tipo_centrale,
                            versione_eeprom,
                            Program.gestoreLog,
                            Program.gestoreLingua,
                            Program.gestoreSkin,
                            Program.mainXML,
                            FrmMain.frmActionBar.lbl_Title,
                            ".\\Config\\"
                            );
                        
                        // Cleared so that only a match below leaves a library set.
                        centraleLIB = null;

                        #region Caricamento centrali
                        // Controller codes 108–111 and 113–117 all create the same XtreamClass
                        // library, and only when the version is 256. Any other combination leaves
                        // centraleLIB null.
                        if (tipo_centrale == 117 || tipo_centrale == 111)
                        {
                            if (versione_eeprom == 256) //XSTREAM K1 PLUS VER 01 R05
                            {
                                centraleLIB = new Xtream.XtreamClass();
                                centraleLIB.Init(mp);
                            }
                        }
                        if (tipo_centrale == 116 || tipo_centrale == 110)
                        {
                            if (versione_eeprom == 256) //XSTREAM K1 PLUS VER 01 R05
                            {
                                centraleLIB = new Xtream.XtreamClass();
                                centraleLIB.Init(mp);
                            }
                        }
                        if (tipo_centrale == 115  || tipo_centrale == 109)
                        {
                            if (versione_eeprom == 256) //XSTREAM K1 PLUS VER 01 R05
                            {
                                centraleLIB = new Xtream.XtreamClass();
                                centraleLIB.Init(mp);
                            }
                        }
                        if (tipo_centrale == 114 || tipo_centrale == 108)
                        {
                            if (versione_eeprom == 256) //XSTREAM K1 PLUS VER 01 R05
                            {
                                centraleLIB = new Xtream.XtreamClass();
                                centraleLIB.Init(mp);
                            }
                        }
                        if (tipo_centrale == 113)
                        {
                            if (versione_eeprom == 256) //XSTREAM K1 PLUS VER 01 R05
                            {
                                centraleLIB = new Xtream.XtreamClass();
                                centraleLIB.Init(mp);
                            }
                        }
                        #endregion

                        // A missing library and a library that returns no form both lead to the
                        // error branch.
                        System.Windows.Forms.Form frmCentrale = centraleLIB != null ? centraleLIB.GetActiveForm_XUser() : null;
                        if (centraleLIB != null && frmCentrale != null)
                        {
							Program.gestoreLog.WriteLine("Caricata libreria centrale: " + centraleLIB.ToString());
                            frmMain.OpenActiveForm(frmCentrale, false);
                            // The action bar is hidden while the library's own form fills the main
                            // window.
                            FrmMain.frmActionBar.HideBAR();
                        }
                        else
                        {
                            // The message reports the code and version actually tried, so 0 and 0
                            // means no controller was found for the customer.
                            string errore = string.Format(_TL("Impossibile caricare la centrale associata al cliente.\nTipologia non gestita:\nTipo centrale: {0}\nVersione eeprom: {1}"), tipo_centrale, versione_eeprom);
                            Program.gestoreLog.WriteLine(errore);
                            System.Windows.Forms.MessageBox.Show(
                                errore,
                                _TL("Centrale non gestita"),
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error);

                            // stato_destinazione is reassigned so that the assignment after the
                            // switch agrees with the state the nested call has just entered.
                            stato_destinazione = STATI.MOSTRA_CLIENTI;
                            CambiaStato(stato_destinazione);
                        }
                    }
                    break;
                

                case STATI.RESTART:
                    frmMain.CloseActiveForm();
                    // The active form is closed first. Application.Restart then shuts down and
                    // starts a new instance of the program.
                    Application.Restart();
                    break;

                case STATI.CLOSE:
                    // Set before the main form closes, so anything that reads StatoCorrente while
                    // the form is closing already sees CLOSE.
                    stato_corrente = STATI.CLOSE;
                    frmMain.CloseActiveForm();
                    frmMain.Close();
                    break;
                
            }

            // Reached after every branch except the aborted library close and the cancelled
            // controller choice.
            stato_corrente = stato_destinazione;
            Program.gestoreLog.WriteLine("Stato corrente: " + stato_corrente);
        }
        
    }
}
