using System.Windows.Forms;
using CalvaTix;
using CoreLib.Class;

namespace CoreLib.CentraleLIB
{
    /// <summary>
    /// What the main program hands to a panel library: the customer and panel opened, and the
    /// program's log, language, skin, configuration and title bar (which may be null).
    /// </summary>
    public class MainParameters
    {
        public int CodiceCliente { get; private set; }
        public int IdCentrale { get; private set; }
        public int VesrsioneEEprom { get; set; }
        public QLog GestoreLog { get; private set; }
        public GestoreLingua GestoreLingua { get; private set; }
        public GestoreSkin GestoreSkin { get; private set; }
        public QXml MainXml { get; private set; }
        public Label LblTitleBar { get; private set; }
        public string CurrentPID { get; set; }

        public MainParameters(int codiceCliente, int idCentrale, int versioneEEprom, QLog gestoreLog, GestoreLingua gestoreLingua, GestoreSkin gestoreSkin, QXml mainXml, Label lblTitleBar, string configDir)
        {
            CodiceCliente = codiceCliente;
            IdCentrale = idCentrale;
            VesrsioneEEprom = versioneEEprom;
            GestoreLog = gestoreLog;
            GestoreLingua = gestoreLingua;
            GestoreSkin = gestoreSkin;
            MainXml = mainXml;
            LblTitleBar = lblTitleBar;
        }
    }
}
