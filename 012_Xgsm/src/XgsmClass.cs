using System;
using System.Drawing;
using System.Windows.Forms;
using CoreLib.CentraleLIB;

namespace Xgsm
{
    /// <summary>
    /// The library of the Xgsm panels (types 118, 119 and 140, EEPROM version 512). The repository
    /// holds no Xgsm EEPROM model and no Xgsm screen: Init keeps the parameters, and the form says
    /// which panel and version of which customer was opened.
    /// </summary>
    public class XgsmClass : ICentraleLIB
    {
        public static MainParameters mainP = null;
        Form activeForm = null;

        private static String _TL(String s)
        {
            return mainP.GestoreLingua.GetStaticTranslation(s);
        }

        public void Init(MainParameters mainParameters)
        {
            mainP = mainParameters;
            activeForm = new Form();
            activeForm.Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = String.Format(_TL("Centrale XGSM {0} - versione EEPROM {1} - Codice cliente: {2}"), mainP.IdCentrale, mainP.VesrsioneEEprom, mainP.CodiceCliente.ToString("000000"))
            });
        }

        // Nothing can be changed here, so the user may always leave.
        public bool Close()
        {
            return true;
        }

        public CoreLib.EEProm.EEProm Eeprom { get; set; }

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
