using System.Collections.Generic;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.EEProm;

namespace Xtream
{
    /// <summary>
    /// What the Xtream and Raptor libraries share, after Bik3Class. Each library
    /// (XtreamClass, RaptorClass) has its own mainP and last_save_crc.
    /// </summary>
    public abstract class LibreriaCentrale<TEEprom> : ICentraleLIB where TEEprom : CoreLib.EEProm.EEProm
    {
        private TEEprom eeprom;
        private Form activeForm;

        public static MainParameters mainP;

        /// <summary>
        /// The image's CRC when it was loaded or last saved; Close compares it with the current one.
        /// </summary>
        public static ushort last_save_crc = 0;

        /// <summary>
        /// Empty until Init has supplied mainP; key 0 means no siren.
        /// </summary>
        public static Dictionary<int, string> GetNomiSireneWireless()
        {
            Dictionary<int, string> ret = new Dictionary<int, string>();
            if (mainP == null)
                return ret;
            ret.Add(0, mainP.GestoreLingua != null ? mainP.GestoreLingua.GetStaticTranslation("Nessuno") : "---");
            ret.Add(193, "CITY WS4");
            ret.Add(190, "TS22 WS4");
            return ret;
        }

        /// <summary>
        /// Per-model bitmaps of the settings a wireless siren has, keyed as GetNomiSireneWireless.
        /// </summary>
        public static Dictionary<int, BITMAP16> GetParametriSireneWireless()
        {
            return new Dictionary<int, BITMAP16> {
                {193, (BITMAP16)new BITMAP16().FromInt(0x03FF)},
                {190, (BITMAP16)new BITMAP16().FromInt(0x042)}
            };
        }

        protected abstract TEEprom NuovaEEprom(int idCentrale, int versione);

        protected abstract Form NuovaActiveForm(TEEprom eeprom);

        private string _TL(string s)
        {
            return mainP.GestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Loads the customer's image saved last for this panel, in the version saved last, or
        /// else the panel's default.
        /// </summary>
        public void Init(MainParameters mainParameters)
        {
            mainP = mainParameters;
            int versione = mainP.VesrsioneEEprom;
            int lastVersion = CoreLib.EEProm.EEProm.GetLastVersion(mainP.CodiceCliente, mainP.IdCentrale);
            if (lastVersion > 0)
                versione = lastVersion;

            eeprom = NuovaEEprom(mainP.IdCentrale, versione);
            eeprom.__DESCRIZIONE = "PROGRAMMAZIONE NON PRESENTE";
            if (!eeprom.LoadFromDB_Last(mainP.CodiceCliente, mainP.IdCentrale, versione))
                eeprom.LoadDefault(mainP.IdCentrale, versione, _TL("PROGRAMMAZIONE DI DEFAULT"));
            last_save_crc = eeprom.GetGCRC();

            activeForm = NuovaActiveForm(eeprom);
            mainP.GestoreLog.WriteLine("Avviato metodo Init della libreria di centrale " + GetType().Name);
        }

        /// <summary>
        /// False only when there are unsaved changes and the user answers No.
        /// </summary>
        public bool Close()
        {
            if (eeprom.GetGCRC() != last_save_crc)
            {
                if (MessageBox.Show(_TL("Ci sono modifiche non salvate che andranno perdute ricaricando la programmazione selezionata.\nContinuare ugualmente?"), _TL("Attenzione"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return false;
            }
            return true;
        }

        public CoreLib.EEProm.EEProm Eeprom
        {
            get { return eeprom; }
            set { eeprom = (TEEprom)value; }
        }

        public Form GetActiveForm()
        {
            return activeForm;
        }

        public Form GetActiveForm_XUser()
        {
            return activeForm;
        }
    }
}
