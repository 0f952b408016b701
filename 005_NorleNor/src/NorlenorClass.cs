using System;
using System.Windows.Forms;
using NorleNor.Windows;
using CalvaTix.QDB3;
using CoreLib.CentraleLIB;
using CoreLib.Forms;
using CoreLib.EEProm;
using CoreLib.Connections;

namespace NorleNor
{
    /// <summary>
    /// The NorleNor library (panel type 999): its form, and the link to the devices behind the
    /// panel, after FoggyClass.
    /// </summary>
    public class NorlenorClass : ICentraleLIB
    {
        Form activeForm = null;
        public static MainParameters mainP = null;
        /// <summary>
        /// Link to the current device on the current satellite.
        /// </summary>
        public static ProtocolloA4.NorleNorProtocol hpp = null;

        private static int curr_codice_accesso = 0;
        private static int curr_codice_programmazione = 0;

        /// <summary>
        /// 0 = the panel's own bus ("Diretta"), else the XHP satellite's number.
        /// </summary>
        public static byte NumeroSatelliteCorrente { get; set; }

        private static String _TL(String s)
        {
            return mainP.GestoreLingua.GetStaticTranslation(s);
        }

        public static void SetCodiciAccesso(int codiceAccesso, int codiceProg)
        {
            curr_codice_accesso = codiceAccesso;
            curr_codice_programmazione = codiceProg;
        }

        /// <summary>
        /// Makes hpp talk to the device. On an open link only the device changes; otherwise the
        /// user picks the link and the session is opened with the codes, which are kept in
        /// norlenor_auth once the panel accepts them.
        /// </summary>
        public static bool EnsureConnection(byte device)
        {
            if (hpp != null && hpp.GetPa4.isConnected())
            {
                if (hpp.NumeroDispositivo != device)
                    hpp = new ProtocolloA4.NorleNorProtocol(hpp.GetPa4, device, NumeroSatelliteCorrente);
                return true;
            }
            FrmChooseConnection frmCC = new FrmChooseConnection(mainP);
            frmCC.chkReqRecall.Checked = false; frmCC.chkReqRecall.Hide();
            frmCC.chkSaltaSeg.Checked = false; frmCC.chkSaltaSeg.Hide();
            mainP.GestoreSkin.ApplyToForm(frmCC);
            frmCC.ShowDialog();
            if (!frmCC.premuto_ok || frmCC.Connection == null)
                return false;

            hpp = new ProtocolloA4.NorleNorProtocol(new ProtocolloA4(frmCC.Connection), device, NumeroSatelliteCorrente);
            Cursor.Current = Cursors.WaitCursor;
            int ris = hpp.EffettuaAutenticazione(mainP.CodiceCliente, mainP.IdCentrale, mainP.VesrsioneEEprom, curr_codice_accesso, curr_codice_programmazione);
            Cursor.Current = Cursors.Default;
            if (ris != 1)
            {
                ForceDisconnect();
                MessageBox.Show(_TL("Autenticazione fallita") + "\n" + _TL(hpp.GetPa4.getErrorConnectionString(ris)), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            using (QDB qdb = new QDB())
            {
                QParam qParam = new QParam();
                qParam.Add("codiceCliente", mainP.CodiceCliente);
                qParam.Add("codice_accesso", curr_codice_accesso);
                qParam.Add("codice_programmazione", curr_codice_programmazione);
                if (!qdb.Insert("norlenor_auth", qParam))
                    qdb.Update("norlenor_auth", qParam, "where codiceCliente=@codiceCliente");
            }
            return true;
        }

        public static bool ForceDisconnect()
        {
            if (hpp == null || !hpp.GetPa4.isConnected())
                return false;
            hpp.GetPa4.SendCmdBYE();
            System.Threading.Thread.Sleep(250);
            return hpp.GetPa4.EndConnection();
        }

        public NorlenorClass() { }

        /// <summary>
        /// Makes the tables the library keeps (access codes, recordings, notes) where missing,
        /// then builds the form, which reads the codes.
        /// </summary>
        public void Init(MainParameters mainParameters)
        {
            mainP = mainParameters;
            mainP.GestoreLog.WriteLine("Avviato metodo Init della libreria NORLENOR");
            using (QDB qdb = new QDB())
            {
                CreaTabella(qdb, "norlenor_auth", "codiceCliente INTEGER NOT NULL PRIMARY KEY, codice_accesso TEXT NULL, codice_programmazione TEXT NULL");
                CreaTabella(qdb, "norlenor_log_descrizioni", "codicecliente INTEGER, ts_inizio_registrazione VARCHAR(20), descrizione TEXT");
                CreaTabella(qdb, "norlenor_log_parametri_segnale", "codicecliente INTEGER, ts_inizio_registrazione VARCHAR(20), tipo_parametro VARCHAR(50), valore_parametro TEXT");
                CreaTabella(qdb, "norlenor_log_segnale", "codicecliente INTEGER, ts_inizio_registrazione VARCHAR(20), ts_pacchetto VARCHAR(20), seq INTEGER, " +
                                                         "serie1 INTEGER, serie2 INTEGER, serie3 INTEGER, serie4 INTEGER, serie5 INTEGER, serie6 INTEGER");
                CreaTabella(qdb, "norlenor_note_impianto", "codicecliente INTEGER NOT NULL PRIMARY KEY, note TEXT");
            }
            activeForm = new ActiveForm();
            mainP.LblTitleBar.Text = _TL("NORLENOR -  Codice cliente: ") + mainP.CodiceCliente.ToString("000000");
        }

        private static void CreaTabella(QDB qdb, string tabella, string colonne)
        {
            if (!qdb.SetQuery("select * from " + tabella + " limit 1"))
                qdb.ExecuteQuery("CREATE TABLE " + tabella + " (" + colonne + ")");
        }

        #region ICentraleLIB Members

        public bool Close()
        {
            ForceDisconnect();
            return true;
        }

        /// <summary>
        /// NorleNor has no EEPROM image.
        /// </summary>
        public EEProm Eeprom
        {
            get { return null; }
            set { }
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
