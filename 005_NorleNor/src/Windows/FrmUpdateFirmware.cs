/*
 * Dialog that launches FirmwareUpgrade\rt_bm.exe for a chosen device. The constructor fills the
 * device list with 32 entries and none selected, and the satellite list with a direct entry plus
 * 32 satellites, with direct selected. On Aggiorna it requires a device and finds through WMI the
 * first serial port whose PnP id contains any of four configured driver ids. It then starts the
 * tool with that port, the device index and the satellite index; Annulla closes the form.
 */
namespace NorleNor.Windows 
{
    using System;
    using System.Windows.Forms;
    using static CoreLib.Class.Utils;
    using System.Management;
    using System.IO;
    using System.Diagnostics;

    public partial class FrmUpdateFirmware : Form{

        private string _TL(string s)
        {
            return (NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s));
        }

        public FrmUpdateFirmware()
        {
            InitializeComponent();
            LoadCmbSensori();
            LoadCmbSatelliti();
            //Translate
            this.Text = _TL("Aggiorna firmware");
        }

        private void LoadCmbSensori()
        {
            cmbSensore.Items.Clear();
            // Index k shows as number k+1; the index, not the label, is what reaches the tool.
            for (int k = 0; k < 32; k++)
            {
                cmbSensore.Items.Add(_TL("Dispositivo") + " " + (k + 1));
            }
            // No device is preselected, so the click handler's null check makes the user pick one.
            cmbSensore.SelectedIndex = -1;
        }

        private void LoadCmbSatelliti()
        {
            int satNum = 32;//Previsto fino a 32 satelliti
            cmbSatellite.Items.Clear();
            // Diretta takes index 0, so "Satellite 3" sits at index 3 and that index is passed on.
            cmbSatellite.Items.Add(_TL("Diretta"));
            for (int k = 0; k < satNum; k++)
            {
                cmbSatellite.Items.Add(_TL("Satellite") + " " + (k + 1));
            }
            cmbSatellite.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (cmbSensore.SelectedItem == null)
            {
                MessageBox.Show(_TL("E' necessario selezionare un dispositivo prima di proseguire."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            NorlenorClass.mainP.GestoreLog.WriteLine("Cerco porta seriale per aggiornamento firmaware tramite rt.exe");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_SerialPort");
            String comName = "";
            // Port scan works as in FrmChooseUpgradeFirmware; a port that throws while being read
            // is skipped.
            foreach (ManagementObject port in searcher.Get())
            {
                try
                {
                    string deviceId = port["DeviceID"].ToString();
                    string pnpDeviceId = port["PNPDeviceID"].ToString();
                    NorlenorClass.mainP.GestoreLog.WriteLine("Trovata porta seriale {0}. Id: {1}", deviceId, pnpDeviceId);
                    // The four driver ids are read from the main XML for each port. A port matches
                    // if its PnP id, with ampersands turned into underscores, contains any of
                    // them.
                    string ncu07 = NorlenorClass.mainP.MainXml.GetXmlValue("USB_DRIVER.NCU07");
                    string norlenor = NorlenorClass.mainP.MainXml.GetXmlValue("USB_DRIVER.NORLENOR");
                    string ncucapture = NorlenorClass.mainP.MainXml.GetXmlValue("USB_DRIVER.CAPTURE");
                    string ncuraptor = NorlenorClass.mainP.MainXml.GetXmlValue("USB_DRIVER.RAPTOR");
                    pnpDeviceId = pnpDeviceId.Replace("&", "_");
                    if (pnpDeviceId.Contains(ncu07) || pnpDeviceId.Contains(norlenor) || pnpDeviceId.Contains(ncucapture) || pnpDeviceId.Contains(ncuraptor))
                    {
                        comName = deviceId;
                        // Only used for the log line.
                        String idCom = "XSATHP " + deviceId;
                        NorlenorClass.mainP.GestoreLog.WriteLine("Usb associato alla porta " + idCom);
                        break;
                    }
                }
                catch { }
            }

            if (comName != "")
            {
                try
                {
                    String dirPath = ".\\FirmwareUpgrade\\";
                    String rtPath = dirPath + "rt_bm.exe";
                    if (File.Exists(rtPath))
                    {
                        #region Procedura di update firmware
                        Process p = new Process();
                        // Arguments are port, device index and satellite index; COM4 with
                        // "Dispositivo 3" and Diretta gives "COM4 2 0".
                        String s = comName + " " + cmbSensore.SelectedIndex.ToString() + " " + cmbSatellite.SelectedIndex.ToString();
                        p.StartInfo = new ProcessStartInfo(rtPath, s);
                        // Started without waiting for it to end.
                        p.Start();
                        #endregion

                    }
                    else
                    {
                        // A missing rt_bm.exe disables the button with no message, and unlike a
                        // start failure it is not logged.
                        btnFirmUpgrade.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    NorlenorClass.mainP.GestoreLog.WriteLine("Errore avvio rt_bm.exe: " + ex.Message);
                    btnFirmUpgrade.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show(_TL("Connessione USB con la centrale non trovata.\nAssicurarsi che la centrale sia connessa e pronta."), _TL("Errore USB"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Empty because both lists are already filled in the constructor before Load.
        /// </summary>
        private void FrmUpdateFirmware_Load(object sender, EventArgs e)
        {

        }
    }
}
