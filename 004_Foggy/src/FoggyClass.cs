using System;
using System.Windows.Forms;
using Foggy.Windows;
using CalvaTix.QDB3;
using System.Data.Common;
using CoreLib.CentraleLIB;
using CoreLib.Forms;
using CoreLib.EEProm;
using CoreLib.Connections;

namespace Foggy
{
	public class FoggyClass : ICentraleLIB
	{
        Form activeForm = null;
        public static MainParameters mainP = null;
        /// <summary>
        /// Classe per inviare e ricevere messaggi dal SD-SE tramite il protocollo A4
        /// </summary>
        public static ProtocolloA4.FogSystemProtocol fsp = null;

        /// <summary>
        /// Numero periferica corrente !! IMPORTANTE quando cambio numero periferica devo disconnettere e riconnettermi!!
        /// </summary>
        private static byte numeroPeriferica = 0;
        /// <summary>
        /// codici usati in autenticazione
        /// </summary>
        private static int curr_codice_accesso = 0;
        /// <summary>
        /// codici usati in autenticazione
        /// </summary>
        private static int curr_codice_programmazione = 0;

        private static bool errAuth = false;
        private static String _TL(String s)
        {
            return mainP.GestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Ritorna true se l'errore è da un problema di autenticazione
        /// </summary>
        /// <returns></returns>
        public static bool IsAnAuthErr()
        {
            return errAuth;
        }

        public static byte NumeroPerifericaCorrente
        {
            get { return numeroPeriferica; }
            set { numeroPeriferica = value; }
        }

        /// <summary>
        /// Permette di impostare i codici di autenticazione utilizzati da FOGGY
        /// </summary>
        /// <param name="codiceAccesso"></param>
        /// <param name="codiceProg"></param>
        public static void SetCodiciAccesso(int codiceAccesso, int codiceProg)
        {
            curr_codice_accesso = codiceAccesso;
            curr_codice_programmazione = codiceProg;
        }

        public static int GetCodiceAccesso()
        {
            return curr_codice_accesso;
        }
        public static int GetCodiceProgrammazine()
        {
            return curr_codice_programmazione;
        }


        /// <summary>
        /// Permette di instaurare la connessione con un SD-SE. Prima di entrare chiama le procedure di disconnessione.
        /// </summary>
        /// <param name="numS"></param>
        /// <returns></returns>
        public static bool EnsureConnection(byte numS)
        {
            System.Console.WriteLine("Richiesto metodo EnsureConnection...");
            // Reconnects when there is no protocol object, the link is down, or a different unit
            // number is requested; otherwise it falls through to the already-connected check.
            if (fsp == null || !fsp.GetPa4.isConnected() || fsp.NumeroPeriferica != numS)
            {
                System.Console.WriteLine("Verifico stato connessione");
                if (fsp != null && !fsp.GetPa4.isConnected())
                {
                    System.Console.WriteLine("Oggetto non è null, ma il sottostrato non è connesso, mi disconnetto per sicurezza...");
                    // A protocol object whose link has dropped is closed first, then the wait
                    // gives the port time to release before a new connection is chosen.
                    fsp.GetPa4.EndConnection();
                    System.Threading.Thread.Sleep(2000);
                }
                else if (fsp != null && fsp.GetPa4.isConnected() && fsp.NumeroPeriferica != numS)
                {
                    System.Console.WriteLine("oggetto non è null e sottostrato connesso ma sensore diverso, cambio solo protocolla A4 (non mi disconnetto)");
                    // Same open link, different unit: only the protocol layer is rebuilt on the
                    // existing connection, with no new authentication, so the stored codes are
                    // assumed valid for every unit.
                    ProtocolloA4 pa4 = new ProtocolloA4(fsp.GetPa4.GetConnection());
                    fsp = new ProtocolloA4.FogSystemProtocol(pa4, numS);
                    return true;
                }
                System.Console.WriteLine("Chiedo per tipo connessione...");
                FrmChooseConnection frmCC = new FrmChooseConnection(mainP);
                //nascondo le opzioni per il SD-SE perché non voglio che si possa reimpostare il codice accesso
                //dato che rimane uguale per tutti i sensori...
                frmCC.chkReqRecall.Checked = false; frmCC.chkReqRecall.Hide();
                frmCC.chkSaltaSeg.Checked = false; frmCC.chkSaltaSeg.Hide();
                mainP.GestoreSkin.ApplyToForm(frmCC);
                frmCC.ShowDialog();
                if (frmCC.premuto_ok && frmCC.Connection != null)
                {
                    IConnectable con = frmCC.Connection;
                    ProtocolloA4 pa4 = new ProtocolloA4(con);
                    // The protocol object is replaced before connecting, so after a failed connect
                    // fsp still refers to the new, unconnected link.
                    fsp = new ProtocolloA4.FogSystemProtocol(pa4, numS);
                    bool risConnessione = false;
                    if (con is CoreLib.Connections.ModemConnection)
                    {
                        // Modem connections are dialled through the wait form; the plain Connect
                        // call is used only for the other connection types.
                        CoreLib.Forms.FormWaitConnect fwc = new CoreLib.Forms.FormWaitConnect(mainP, (ModemConnection)con);
                        fwc.ShowDialog();
                        if (fwc.operazione_ok) 
                            risConnessione = true;
                        else
                        {
                            ForceDisconnect();
                            risConnessione = false;
                        }
                    }
                    else
                        risConnessione = con.Connect();
                    System.Console.WriteLine("Premuto ok... ritorno stato: " + risConnessione);
                    if (risConnessione)
                    {
                        //Altrimenti devo provare ad autenticarmi...
                        risConnessione = EffettuaAutenticazione();
                        // errAuth is set only here, after a successful link; a failed link or a
                        // cancelled dialog leaves the previous value in place.
                        errAuth = !risConnessione;
                        // A link left open would pass as authenticated on the next call.
                        if (errAuth) ForceDisconnect();
                    }
                    return risConnessione;
                }
                else
                {
                    return false;
                }
            }
            else if (fsp != null && fsp.GetPa4.isConnected() && fsp.NumeroPeriferica == numS)
            {
                System.Console.WriteLine("Connessione già ok. Ritorno true");
            //Se sono connesso e il sensore che mi ha richiesto coincide con quello connesso
                return true;
            }
            // Reached only when the first check is false yet the second one also fails, which the
            // conditions never allow.
            return false;
        }

        /// <summary>
        /// Effettua l autenticazione sfruttando i parametri principali (mainP) con codice cliente, accesso e programmazione.
        /// </summary>
        /// <returns></returns>
        public static bool EffettuaAutenticazione()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Result 1 means success, -2 means a wrong account code, and any other value is a
            // generic failure.
            int ris = fsp.EffettuaAutenticazione(mainP.CodiceCliente, curr_codice_accesso, curr_codice_programmazione);
            Cursor.Current = Cursors.Default;
            if (ris == 1)
            {
                //aggiorno/salvo i codici nel DB per i futuri accessi sfruttando il codice cliente
                using (QDB qdb = new QDB())
                {
                    QParam qParam = new QParam();
                    qParam.Add("codiceCliente", mainP.CodiceCliente);
                    qParam.Add("codice_accesso", curr_codice_accesso);
                    qParam.Add("codice_programmazione", curr_codice_programmazione);
                    // Insert-then-update acts as an upsert keyed on codiceCliente, the table's
                    // primary key, so a duplicate insert falls back to update.
                    if (!qdb.Insert("foggy_auth", qParam))
                    {
                        qdb.Update("foggy_auth", qParam, "where codiceCliente=@codicecliente");
                    }
                }
            }
            else if (ris == -2)
            {
                DialogResult r = MessageBox.Show(_TL("Codice Account errato\nForzarlo?"), _TL("Attenzione"), MessageBoxButtons.YesNo, MessageBoxIcon.Stop);
                if(r==DialogResult.Yes)
                {
                    // Forcing writes the customer code from mainP into the unit; the method still
                    // returns false, so the caller sees a failed authentication.
                    bool resh = fsp.SetAccountCode(mainP.CodiceCliente);
                    if (resh)
                    {
                        MessageBox.Show(_TL("Codice account impostato con successo"), _TL("Conferma codice account"),MessageBoxButtons.OK,MessageBoxIcon.Information);
                    }
                    else ForceDisconnect();
                }
                else ForceDisconnect();
            }
            else
            {
                MessageBox.Show(_TL("Autenticazione fallita"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return ris == 1;

        }
        /// <summary>
        /// Permette di eseguire la disconnessione "forzata"
        /// </summary>
        /// <returns></returns>
        public static bool ForceDisconnect()
        {
            if (fsp != null && fsp.GetPa4.isConnected())
            {
                // BYE is sent before ending the connection, with a short pause so the unit
                // receives it; the longer pause lets the port settle.
                fsp.GetPa4.SendCmdBYE();
                System.Threading.Thread.Sleep(250);
                bool risConnessione = fsp.GetPa4.EndConnection();
                System.Threading.Thread.Sleep(2000);
                return risConnessione;
            }
            // Returns false both when there is nothing to close and when closing fails.
            return false;
        }


        public FoggyClass() { }

        public void Init(MainParameters mainParameters)
        {
            mainP = mainParameters;
            activeForm = new ActiveForm();
            mainP.GestoreLog.WriteLine("Avviato metodo Init della libreria FOGGY");
            CalvaTix.QDB3.QDB qdb = new CalvaTix.QDB3.QDB();
            string query = "select * from foggy_auth limit 1";
            // A failing select is taken to mean the table is missing, so the table is created on
            // first run.
            if (!qdb.SetQuery(query))
            {
                //creo la tabella per la memorizzazione dei codici
                query = " CREATE TABLE [foggy_auth] ( ";
                query += "[codiceCliente] INTEGER  NOT NULL PRIMARY KEY, ";
                query += "[codice_accesso] TEXT  NULL, ";
                // The codes are stored in TEXT columns although they are held as int here.
                query += "[codice_programmazione] TEXT  NULL ";
                query += "); ";
                qdb.ExecuteQuery(query);
            }
            qdb.Close();
            // The customer code is padded to six digits, e.g. 42 shows as 000042.
            mainP.LblTitleBar.Text = _TL("FOGGY -  Codice cliente: ") + mainP.CodiceCliente.ToString("000000");


        }

        #region ICentraleLIB Members

        public bool Close()
        {
            // Always reports success regardless of the disconnect result.
            ForceDisconnect();
            return true;
        }

        public EEProm Eeprom
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion

        public Form GetActiveForm()
        {
            return activeForm;
        }

        public Form GetActiveForm_XUser()
        {
            return null;
        }
    }
}
