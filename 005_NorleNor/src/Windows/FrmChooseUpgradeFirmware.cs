/*
 * Small chooser window with two firmware upgrade paths. One button opens FrmUpdateFirmware as a
 * modal dialog after skin and translation are applied. The other scans serial ports through WMI
 * for one whose PnP id contains the configured NCU07 id, then launches FirmwareUpgrade\rt.exe on
 * that port.
 */
namespace NorleNor.Windows {
    using System;
    using System.Management;
    using System.IO;
    using System.Diagnostics;
    using System.Windows.Forms;

    public partial class FrmChooseUpgradeFirmware : Form {

        private string _TL(string s) {
            return (NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s));
        }

        public FrmChooseUpgradeFirmware() {
            InitializeComponent();
            this.Text = _TL("Periferica da aggiornare");
        }

        private void btnUpgradeSat_Click(object sender, EventArgs e) {
            NorlenorClass.mainP.GestoreLog.WriteLine("Cerco porta seriale per aggiornamento firmaware tramite rt.exe");
            // Lists every serial port WMI knows; the first one that matches wins through the break
            // below.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_SerialPort");
            String comName = "";
            foreach (ManagementObject port in searcher.Get()) {
                // A port whose DeviceID or PNPDeviceID is null throws on ToString, is skipped by
                // the empty catch, and the scan goes on.
                try {
                    string deviceId = port["DeviceID"].ToString();
                    string pnpDeviceId = port["PNPDeviceID"].ToString();
                    NorlenorClass.mainP.GestoreLog.WriteLine("Trovata porta seriale {0}. Id: {1}", deviceId, pnpDeviceId);

                    string ncu07 = NorlenorClass.mainP.MainXml.GetXmlValue("USB_DRIVER.NCU07");
                    // Ampersands become underscores before matching, so USB\VID_1234&PID_5678 is
                    // compared as USB\VID_1234_PID_5678.
                    pnpDeviceId = pnpDeviceId.Replace("&", "_");
                    // Only the NCU07 driver id is accepted here, while FrmUpdateFirmware also
                    // accepts NORLENOR, CAPTURE and RAPTOR.
                    if (pnpDeviceId.Contains(ncu07)) {
                        comName = deviceId;
                        NorlenorClass.mainP.GestoreLog.WriteLine("Usb associato alla porta " + deviceId);
                        break;
                    }
                } catch { }
            }

            // Empty means no port matched, so the USB error is shown instead.
            if (comName != "") {
                try {
                    String dirPath = ".\\FirmwareUpgrade\\";
                    String rtPath = dirPath + "rt.exe";
                    if (File.Exists(rtPath)) {
                        Process p = new Process();
                        // The tool gets the mode word and the port, e.g. "XSATHP COM3"; it runs on
                        // its own and is not awaited.
                        String s = "XSATHP " + comName;
                        p.StartInfo = new ProcessStartInfo(rtPath, s);
                        p.Start();
                    } else {
                        // A missing rt.exe, like a failed start below, only disables the button,
                        // with no message.
                        btnUpgradeSat.Enabled = false;
                    }
                } catch (Exception) {
                    btnUpgradeSat.Enabled = false;
                }
            } else {
                MessageBox.Show(_TL("Connessione USB con la centrale non trovata.\nAssicurarsi che la centrale sia connessa e pronta."), _TL("Errore USB"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnUpgradeHP_Click(object sender, EventArgs e) {
            FrmUpdateFirmware fmu = new FrmUpdateFirmware();
            NorlenorClass.mainP.GestoreSkin.ApplyToForm(fmu);
            NorlenorClass.mainP.GestoreLingua.TranslateForm(fmu, 153);
            fmu.ShowDialog();
        }
    }
}
