/*
 * Lets the user choose which device type to upgrade and starts the matching firmware tool. The
 * XSATHP path searches the serial ports through WMI for a port whose Plug and Play id contains the
 * USB driver name from the XML settings, then starts rt.exe with that port. If no port matches, an
 * error box is shown. If rt.exe is missing or fails to start, the button is disabled. The
 * BMHP/OutSpider path opens NorleNor's upgrade form as a modal dialog that uses this program's
 * services.
 */
#region USING DIRECTIVES

using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;

using CalvaTix.QDB3;
using CalvaTix;
using System.Management;

#endregion

namespace Foggy.Windows
{
    public class FrmChooseUpgradeFirmware : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnUpgradeHP;
        private System.Windows.Forms.Button btnUpgradeSat;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnUpgradeHP = new System.Windows.Forms.Button();
            this.btnUpgradeSat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnUpgradeHP
            // 
            this.btnUpgradeHP.Location = new System.Drawing.Point(12, 12);
            this.btnUpgradeHP.Name = "btnUpgradeHP";
            this.btnUpgradeHP.Size = new System.Drawing.Size(134, 33);
            this.btnUpgradeHP.TabIndex = 0;
            this.btnUpgradeHP.Text = "BMHP/OutSpider";
            this.btnUpgradeHP.UseVisualStyleBackColor = true;
            this.btnUpgradeHP.Click += new System.EventHandler(this.btnUpgradeHP_Click);
            // 
            // btnUpgradeSat
            // 
            this.btnUpgradeSat.Location = new System.Drawing.Point(12, 51);
            this.btnUpgradeSat.Name = "btnUpgradeSat";
            this.btnUpgradeSat.Size = new System.Drawing.Size(134, 33);
            this.btnUpgradeSat.TabIndex = 1;
            this.btnUpgradeSat.Text = "XSATHP";
            this.btnUpgradeSat.UseVisualStyleBackColor = true;
            this.btnUpgradeSat.Click += new System.EventHandler(this.btnUpgradeSat_Click);
            // 
            // FrmChooseUpgradeFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(153, 94);
            this.Controls.Add(this.btnUpgradeSat);
            this.Controls.Add(this.btnUpgradeHP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmChooseUpgradeFirmware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmChooseUpgradeFirmware";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Routes every user-visible string through the language manager; used for the title and
        /// the message box text.
        /// </summary>
        private string _TL(string s)
        {
            return FoggyClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        public FrmChooseUpgradeFirmware()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the translated title replaces the designer's text.
            this.Text = _TL("Periferica da aggiornare");
        }

        private void btnUpgradeSat_Click(object sender, EventArgs e)
        {
            FoggyClass.mainP.GestoreLog.WriteLine("Cerco porta seriale per aggiornamento firmaware tramite rt.exe");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_SerialPort");
            string comPortNumber = "";

            foreach (ManagementObject queryObj in searcher.Get())
            {
                // A port whose DeviceID or PNPDeviceID is missing throws here; the empty catch
                // skips it and the loop goes on to the next port.
                try
                {
                    string portId = queryObj["DeviceID"].ToString();
                    string pnpId = queryObj["PNPDeviceID"].ToString();

                    FoggyClass.mainP.GestoreLog.WriteLine( "Trovata porta seriale {0}. Id: {1}", portId, pnpId);
                    string driverName = FoggyClass.mainP.MainXml.GetXmlValue("USB_DRIVER.NCU07");

                    // Ampersands become underscores before matching, so "A&B" is tested as "A_B";
                    // the match is a case-sensitive substring test.
                    pnpId = pnpId.Replace("&", "_");

                    if (pnpId.Contains( driverName ))
                    {
                        comPortNumber = portId;
                        FoggyClass.mainP.GestoreLog.WriteLine("Usb associato alla porta " + portId);
                        // The first matching port wins, even if later ports would also match.
                        break;
                    }
                    
                }
                catch (Exception)
                {

                }
        
            }
            

            if (comPortNumber != "") // Applica i comandi solo se è stata trovata la porta
            {
                try
                {
                    string pathstr = ".\\FirmwareUpgrade\\rt.exe";

                    // The relative path is resolved against the current working directory.
                    if (File.Exists(pathstr))
                    {
                        
                        Process process = new Process();
                        // A port of "COM3" gives the arguments "XSATHP COM3".
                        string argomenti = "XSATHP " + comPortNumber;
                        process.StartInfo = new ProcessStartInfo(pathstr, argomenti);
                        // The handler does not wait for rt.exe to finish.
                        process.Start();
                    }
                    else
                    {
                        // Once disabled, the button stays off for the rest of this form's life.
                        btnUpgradeSat.Enabled = false;
                    }
                }
                catch (Exception)
                {
                    btnUpgradeSat.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show(_TL("Connessione USB con la centrale non trovata.\nAssicurarsi che la centrale sia connessa e pronta."), _TL("Errore USB"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnUpgradeHP_Click(object sender, EventArgs e)
        {
            // NorleNor's form is the one for these devices; it reads the program's services
            // through NorlenorClass.mainP.
            NorleNor.NorlenorClass.mainP = FoggyClass.mainP;
            NorleNor.Windows.FrmUpdateFirmware f = new NorleNor.Windows.FrmUpdateFirmware();
            FoggyClass.mainP.GestoreSkin.ApplyToForm(f);
            FoggyClass.mainP.GestoreLingua.TranslateForm(f, FoggyClass.mainP.IdCentrale);
            // Skin and translation are applied before the dialog opens; ShowDialog blocks until it
            // closes.
            f.ShowDialog();
        }
    }


}
