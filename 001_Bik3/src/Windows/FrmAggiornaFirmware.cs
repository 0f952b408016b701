/*
 * Shows a column of buttons, one per device family, each starting a firmware upgrade for that
 * device. Most handlers do one of two things. Some open a modal upgrade dialog set up with a
 * device type. Others query WMI's Win32_SerialPort list for a port whose PNP id contains an
 * identifier read from the main XML settings, then start an external tool from the FirmwareUpgrade
 * folder with that port on its command line. The constructor and Load handler change which buttons
 * show, and their labels, when Bik3Class.FORCE_FSOFT_MODE is set. Handlers share no state beyond
 * the buttons, which get disabled when a tool is missing or fails to start.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace Bik3.Windows
{
    /// <summary>
    /// Building the form already calls _TL, so Bik3Class.mainP and its language manager must exist
    /// before the form is created.
    /// </summary>
    public class FrmAggiornaFirmware : Form
    {
        /// <summary>
        /// Sends every user-visible string in this form through the same application-wide static
        /// translation lookup.
        /// </summary>
        private static string _TL(string s) { return Bik3Class.mainP.GestoreLingua.GetStaticTranslation(s); }
        public FrmAggiornaFirmware()
        {
            // InitializeComponent must run first: it creates the buttons hidden below, and it sets
            // a literal caption that the translated Text then replaces.
            InitializeComponent();
            Text = _TL("Aggiorna firmware");

            // In FORCE_FSOFT_MODE seven device buttons are hidden before the form is shown. Hiding
            // changes only visibility, so their Click handlers stay wired.
            if (Bik3Class.FORCE_FSOFT_MODE)
            {
                btnUpgradeXsatWS.Hide();
                btnUpgradeSirenaHP.Hide();
                btnUpgradeXsatHpMini.Hide();
                btnUpgradeXGSM485.Hide();
                btnUpgradeICE.Hide();
                btnUpgradeXsatWSPLUS.Hide();
                btnUpgradeXsatWS4.Hide();
                
            }
        }

        private void FrmAggiornaFirmware_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so in FORCE_FSOFT_MODE these three literal labels
            // replace the designer captions without going through _TL. btnUpgradeXsatWS4 was
            // already hidden by the constructor, so only its text changes.
            if (Bik3Class.FORCE_FSOFT_MODE)
            {
                btnUpgradeC8.Text = "F8";
                btnUpgradeXsatWS4.Text = "SATELLITE RADIO VIDEO";
                btnUpgradeA600Evo.Text = "T600 EVO";
            }
        }

        /// <summary>
        /// Aggiorna firmaware centrale
        /// </summary>
        private void btnUpgradeCentrale_Click(object sender, EventArgs e)
        {
            // Central-unit flow: find the USB serial port, choose a model argument from
            // Bik3Class.mainP.IdCentrale, then start rt_BIK3.exe with "<model> <port>".
            Bik3Class.mainP.GestoreLog.WriteLine("Cerco porta seriale per aggiornamento firmaware tramite rt_CAPTURE.exe");

            // Each WMI result gives DeviceID, the port name such as COM3, and PNPDeviceID, the
            // plug-and-play hardware id used for matching.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_SerialPort");
            // Stays empty when nothing matches. The first matching port ends the loop, so with two
            // matching ports the one WMI lists first wins.
            string usbStr = "";
            foreach (ManagementObject queryObj in searcher.Get())
            {
                try
                {
                    // Any exception in this block, such as a null property or a failing settings
                    // lookup, is swallowed by the empty catch. That port is skipped and the scan
                    // goes on.
                    string ds = queryObj["DeviceID"].ToString();
                    string seriale = queryObj["PNPDeviceID"].ToString();
                    Bik3Class.mainP.GestoreLog.WriteLine("Trovata porta seriale {0}. Id: {1}", ds, seriale);
                    string capture = Bik3Class.mainP.MainXml.GetXmlValue("USB_DRIVER.CAPTURE");
                    //nel file ini tolto  & e messo _
                    seriale = seriale.Replace("&", "_");

                    // A plain substring test on the normalized id. For example,
                    // "USB\VID_1234&PID_5678\X" becomes "USB\VID_1234_PID_5678\X" and matches a
                    // setting of "VID_1234_PID_5678".
                    if (seriale.Contains(capture))
                    {
                        usbStr = ds; //trovato
                        Bik3Class.mainP.GestoreLog.WriteLine("Usb associato alla porta " + ds);
                        break;
                    }
                }
                catch { }
            }

            // The port name is only passed on to the external tool; this form never opens the port
            // itself.
            if (usbStr != "")
            {
                try
                {
                    // The relative path resolves against the process's current working directory,
                    // so that directory must contain the FirmwareUpgrade folder.
                    string strProcess = @".\FirmwareUpgrade\rt_BIK3.exe";
                    bool ret = System.IO.File.Exists(strProcess);
                    // A missing tool disables the button with no message, and it stays disabled
                    // for the life of this form instance. The catch below does the same when Start
                    // throws.
                    if (ret)
                    {
                        System.Diagnostics.Process openProcess = new System.Diagnostics.Process();

                        string strParam = "";
                        // Maps the panel's numeric id to the model name the tool expects. Ids 160
                        // to 164 give CAPTURE8 up to CAPTURE128, and 168 to 172 give FENICE8 up to
                        // FENICE128, doubling at each step. Any other id leaves strParam empty.
                        switch (Bik3Class.mainP.IdCentrale)
                        {
                            case 164:
                              strParam = "CAPTURE128";
                              break;

                            case 163:
                              strParam = "CAPTURE64";
                              break;

                            case 162:
                              strParam = "CAPTURE32";
                              break;

                            case 161:
                              strParam = "CAPTURE16";
                              break;

                            case 160:
                              strParam = "CAPTURE8";
                              break;

                            case 172:
                              strParam = "FENICE128";
                              break;

                            case 171:
                              strParam = "FENICE64";
                              break;

                            case 170:
                              strParam = "FENICE32";
                              break;

                            case 169:
                              strParam = "FENICE16";
                              break;

                            case 168:
                              strParam = "FENICE8";
                              break;

                        }

                        // Example: IdCentrale 163 on COM4 gives "CAPTURE64 COM4"; an unmapped id
                        // gives " COM4".
                        strParam = strParam + " " + usbStr;
                        openProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(strProcess, strParam);
                        // Start returns at once; the form neither waits for the tool nor reads its
                        // exit code.
                        openProcess.Start();
                    }
                    else
                    {
                        btnUpgradeCentrale.Enabled = false;
                    }
                }
                catch (Exception)
                {
                    btnUpgradeCentrale.Enabled = false;
                }
            }
            else
            {
                // Shown when no port matched, whether nothing is connected or the configured id
                // occurs in no PNPDeviceID.
                MessageBox.Show(_TL("Connessione USB con la centrale non trovata.\nAssicurarsi che la centrale sia connessa e pronta."), _TL("Errore USB"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Aggiorna firmaware A500
        /// </summary>
        private void btnUpgradeA500_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, and the rest runs only when its
            // premuto_ok flag is set.
            FrmUpgradeA500 frm = new FrmUpgradeA500();
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            frm.ShowDialog();
            if (frm.premuto_ok)
            {
                string stile = "A500_BASE";
                // Only two types exist: rdbTipoPlus gives A500_PLUS and anything else gives
                // A500_BASE.
                if (frm.rdbTipoPlus.Checked)
                    stile = "A500_PLUS";

                // Packs the two 1-based inputs into one 0-based address with 128 slots per bus.
                // For example, numKeyb 3 and numBus 2 give (3-1) + (2-1)*128 = 130. The casts
                // truncate the decimal values.
                int idDevice = (int)(frm.numKeyb.Value - 1) + (int)(frm.numBus.Value - 1) * 128;

                Bik3Class.mainP.GestoreLog.WriteLine("Cerco porta seriale per aggiornamento firmaware tramite BIK4_BL_drv_100.exe");

                // Same search as the central-unit upgrade, matching the USB_DRIVER.CAPTURE id and
                // showing the same error when nothing matches.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_SerialPort");
                string usbStr = "";
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    try
                    {
                        string ds = queryObj["DeviceID"].ToString();
                        string seriale = queryObj["PNPDeviceID"].ToString();
                        Bik3Class.mainP.GestoreLog.WriteLine("Trovata porta seriale {0}. Id: {1}", ds, seriale);
                        string capture = Bik3Class.mainP.MainXml.GetXmlValue("USB_DRIVER.CAPTURE");
                        //nel file ini tolto  & e messo _
                        seriale = seriale.Replace("&", "_");

                        if (seriale.Contains(capture))
                        {
                            usbStr = ds; //trovato
                            Bik3Class.mainP.GestoreLog.WriteLine("Usb associato alla porta " + ds);
                            break;
                        }
                    }
                    catch { }
                }

                if (usbStr != "")
                {
                    try
                    {
                        // Also resolved against the working directory, like every tool path in
                        // this form.
                        string strProcess = @".\FirmwareUpgrade\BIK4_BL_drv_100.exe";
                        bool ret = System.IO.File.Exists(strProcess);
                        if (ret)
                        {
                            System.Diagnostics.Process openProcess = new System.Diagnostics.Process();
                            // Arguments are "<type> <port> <address>", for example "A500_PLUS COM3
                            // 130".
                            string strParam = stile + " " + usbStr + " " + idDevice.ToString();
                            openProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(strProcess, strParam);
                            openProcess.Start();
                        }
                        else
                        {
                            btnUpgradeA500.Enabled = false;
                        }
                    }
                    catch (Exception)
                    {
                        btnUpgradeA500.Enabled = false;
                    }
                }
                else
                {
                    // Reached only after the user confirmed the dialog and no port matched.
                    MessageBox.Show(_TL("Connessione USB con la centrale non trovata.\nAssicurarsi che la centrale sia connessa e pronta."), _TL("Errore USB"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Aggiorna firmaware XsatWS
        /// </summary>
        private void btnUpgradeXsatWS_Click(object sender, EventArgs e)
        {
            // Dialog-based upgrades hand the whole job to FrmUpgradeFirmwareRtlif, selected by its
            // TipoPeriferica value. Translation and skin are applied before ShowDialog because the
            // modal call blocks until the dialog closes.
            FrmUpgradeFirmwareRtlif frm = new FrmUpgradeFirmwareRtlif(FrmUpgradeFirmwareRtlif.TipoPeriferica.XWS);
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
            frm.ShowDialog();
        }

        /// <summary>
        /// Aggiorna firmaware Sirena HP
        /// </summary>
        private void btnUpgradeSirenaHP_Click(object sender, EventArgs e)
        {
            // Same dialog as XsatWS, differing only in the TS85 device type.
            FrmUpgradeFirmwareRtlif frm = new FrmUpgradeFirmwareRtlif(FrmUpgradeFirmwareRtlif.TipoPeriferica.TS85);
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
            frm.ShowDialog();
        }

        /// <summary>
        /// Aggiorna firmaware XGSM485
        /// </summary>
        private void btnUpgradeXGSM485_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts rt_autoCOM4G.exe with no arguments and no port search. The A500XS4
                // handler starts the same executable.
                string strProcess = @".\FirmwareUpgrade\rt_autoCOM4G.exe";
                bool ret = System.IO.File.Exists(strProcess);
                if (ret)
                {
                    System.Diagnostics.Process openProcess = new System.Diagnostics.Process();
                    string strParam = "";
                    openProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(strProcess, strParam);
                    openProcess.Start();
                }
                else
                {
                    btnUpgradeXGSM485.Enabled = false;
                }
            }
            catch (Exception)
            {
                btnUpgradeXGSM485.Enabled = false;
            }
        }

        /// <summary>
        /// Aggiorna firmware XsatWS PLUS
        /// </summary>
        private void btnUpgradeXsatWSPLUS_Click(object sender, EventArgs e)
        {
            // XWSPLUS type, which btnUpgradeXsatWS4 and btnUpgradeA500xs4 also use. The designer
            // starts this button hidden.
            FrmUpgradeFirmwareRtlif frm = new FrmUpgradeFirmwareRtlif(FrmUpgradeFirmwareRtlif.TipoPeriferica.XWSPLUS);
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
            frm.ShowDialog();
        }

        /// <summary>
        /// Aggiorna firmaware ICE
        /// </summary>
        private void btnUpgradeICE_Click(object sender, EventArgs e)
        {
            // ICE flow: accept a port matching any of four configured ids, then pick the external
            // tool or the dialog depending on whether the matched id contains the ICE id.
            Bik3Class.mainP.GestoreLog.WriteLine("Cerco porta seriale per aggiornamento firmaware ICE");

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_SerialPort");
            string usbStr = "";
            // Declared outside the loop so that after the break it still holds the matched port's
            // normalized PNP id, which decides the branch below.
            string seriale="";
            // The ids are read once before the loop, unlike the single-id handlers, which reread
            // USB_DRIVER.CAPTURE for every port.
            string nc07 = Bik3Class.mainP.MainXml.GetXmlValue("USB_DRIVER.NCU07");
            string capture = Bik3Class.mainP.MainXml.GetXmlValue("USB_DRIVER.CAPTURE");
            string raptor = Bik3Class.mainP.MainXml.GetXmlValue("USB_DRIVER.RAPTOR");
            string ice = Bik3Class.mainP.MainXml.GetXmlValue("USB_DRIVER.ICE");

            foreach (ManagementObject queryObj in searcher.Get())
            {
                try
                {
                    string ds = queryObj["DeviceID"].ToString();
                    seriale = queryObj["PNPDeviceID"].ToString();
                    Bik3Class.mainP.GestoreLog.WriteLine("Trovata porta seriale {0}. Id: {1}", ds, seriale);
                   
                    //nel file ini tolto  & e messo _
                    seriale = seriale.Replace("&", "_");

                    // The first port containing any of the four ids wins, whichever id it matched.
                    if ( (seriale.Contains(nc07) || seriale.Contains(capture)|| seriale.Contains(ice)|| seriale.Contains(raptor)))
                    {
                        usbStr = ds; //trovato
                        Bik3Class.mainP.GestoreLog.WriteLine("Usb associato alla porta " + ds);
                        break;
                    }
                }
                catch { }
            }

            // This handler returns early with a differently worded warning instead of an if/else
            // around the launch.
            if (usbStr =="")
            {
                MessageBox.Show(_TL("Impossibile trovara la periferica USB"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A match on the ICE id goes to rt_USB_ICE.exe with "ICE_BASE <port>". A match found
            // only through NCU07, CAPTURE or RAPTOR opens the dialog with the ICE type, and no
            // port is passed to it.
            if (seriale.Contains(ice))
            {
                try
                {
                    string strProcess = @".\FirmwareUpgrade\rt_USB_ICE.exe";
                    bool ret = System.IO.File.Exists(strProcess);
                    if (ret)
                    {
                        System.Diagnostics.Process openProcess = new System.Diagnostics.Process();
                        string strParam = "ICE_BASE" +" "+ usbStr;
                        openProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(strProcess, strParam);
                        openProcess.Start();
                    }
                    else
                    {
                        btnUpgradeICE.Enabled = false;
                    }
                }
                catch (Exception)
                {
                    btnUpgradeICE.Enabled = false;
                }

            }
            else
            {

                FrmUpgradeFirmwareRtlif frm = new FrmUpgradeFirmwareRtlif(FrmUpgradeFirmwareRtlif.TipoPeriferica.ICE);
                Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
                Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
                frm.ShowDialog();
            }

        }

        /// <summary>
        /// Aggiorna firmaware C8
        /// </summary>
        private void btnUpgradeC8_Click(object sender, EventArgs e)
        {
            // Reuses the A500 dialog, calling EnableC8Style before ShowDialog, since the handler
            // does not resume until the modal dialog closes.
            FrmUpgradeA500 frm = new FrmUpgradeA500();
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            frm.EnableC8Style();
            frm.ShowDialog();
            if (frm.premuto_ok)
            {
                string stile = "C8";

                // Only numKeyb is used, with no bus term: numKeyb 5 gives address 4.
                int idDevice = (int)(frm.numKeyb.Value - 1);

                Bik3Class.mainP.GestoreLog.WriteLine("Cerco porta seriale per aggiornamento firmaware tramite BIK4_BL_drv_100.exe");

                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_SerialPort");
                string usbStr = "";
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    try
                    {
                        string ds = queryObj["DeviceID"].ToString();
                        string seriale = queryObj["PNPDeviceID"].ToString();
                        Bik3Class.mainP.GestoreLog.WriteLine("Trovata porta seriale {0}. Id: {1}", ds, seriale);
                        string capture = Bik3Class.mainP.MainXml.GetXmlValue("USB_DRIVER.CAPTURE");
                        //nel file ini tolto  & e messo _
                        seriale = seriale.Replace("&", "_");

                        if (seriale.Contains(capture))
                        {
                            usbStr = ds; //trovato
                            Bik3Class.mainP.GestoreLog.WriteLine("Usb associato alla porta " + ds);
                            break;
                        }
                    }
                    catch { }
                }

                if (usbStr != "")
                {
                    try
                    {
                        // Arguments are "C8 <port> <address>", for example "C8 COM5 4". They go to
                        // BIKSAT_BL_drv_100.exe, a different tool from the one the A500 handler
                        // starts.
                        string strProcess = @".\FirmwareUpgrade\BIKSAT_BL_drv_100.exe";
                        bool ret = System.IO.File.Exists(strProcess);
                        if (ret)
                        {
                            System.Diagnostics.Process openProcess = new System.Diagnostics.Process();
                            string strParam = stile + " " + usbStr + " " + idDevice.ToString();
                            openProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(strProcess, strParam);
                            openProcess.Start();
                        }
                        else
                        {
                            btnUpgradeC8.Enabled = false;
                        }
                    }
                    catch (Exception)
                    {
                        btnUpgradeC8.Enabled = false;
                    }
                }
                else
                {
                    MessageBox.Show(_TL("Connessione USB con la centrale non trovata.\nAssicurarsi che la centrale sia connessa e pronta."), _TL("Errore USB"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Aggiorna firmaware XsatHpMini
        /// </summary>
        private void btnUpgradeXsatHpMini_Click(object sender, EventArgs e)
        {
            // SATHPM device type, opened the same way as the other dialog-based upgrades.
            FrmUpgradeFirmwareRtlif frm = new FrmUpgradeFirmwareRtlif(FrmUpgradeFirmwareRtlif.TipoPeriferica.SATHPM);
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
            frm.ShowDialog();
        }

        /// <summary>
        /// Aggiorna firmaware XsatWS4
        /// </summary>
        private void btnUpgradeXsatWS4_Click(object sender, EventArgs e)
        {
            // Uses XWSPLUS, the same type as btnUpgradeXsatWSPLUS, while the button captioned
            // "XSATWS 4 " uses XWSPLUS_OLD.
            FrmUpgradeFirmwareRtlif frm = new FrmUpgradeFirmwareRtlif(FrmUpgradeFirmwareRtlif.TipoPeriferica.XWSPLUS);            
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
            frm.ShowDialog();
        }

        private void btnUpgradeA600Evo_Click(object sender, EventArgs e)
        {
            // A600EVO type. In FORCE_FSOFT_MODE this button reads "T600 EVO" but opens the same
            // dialog.
            FrmUpgradeFirmwareRtlif frm = new FrmUpgradeFirmwareRtlif(FrmUpgradeFirmwareRtlif.TipoPeriferica.A600EVO);
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
            frm.ShowDialog();
        }

        private void btnUpgradeXsatWS4_OLD_Click(object sender, EventArgs e)
        {
            // XWSPLUS_OLD type, wired to the button captioned "XSATWS 4 ".
            FrmUpgradeFirmwareRtlif frm = new FrmUpgradeFirmwareRtlif(FrmUpgradeFirmwareRtlif.TipoPeriferica.XWSPLUS_OLD);
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
            frm.ShowDialog();
        }

        private void btnEsp32_Click(object sender, EventArgs e)
        {
            // A separate dialog class that takes no device type. The designer starts btnEsp32
            // hidden.
            frmAggiornaEsp32 frm = new frmAggiornaEsp32();
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
            frm.ShowDialog();
        }

        /// <summary>
        /// Aggiorna firmaware A500XS4
        /// </summary>
        private void btnUpgradeA500xs4_Click(object sender, EventArgs e)
        {
            // Port search like the ICE handler's: ids are read once before the loop, and seriale
            // keeps the matched id after the break.
            Bik3Class.mainP.GestoreLog.WriteLine("Cerco porta seriale per aggiornamento firmaware A500XS4");

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_SerialPort");
            string usbStr = "";
            string seriale = "";
            string nc07 = Bik3Class.mainP.MainXml.GetXmlValue("USB_DRIVER.NCU07");
            string capture = Bik3Class.mainP.MainXml.GetXmlValue("USB_DRIVER.CAPTURE");
            string norlenor = Bik3Class.mainP.MainXml.GetXmlValue("USB_DRIVER.NORLENOR");
 

            foreach (ManagementObject queryObj in searcher.Get())
            {
                try
                {
                    string ds = queryObj["DeviceID"].ToString();
                    seriale = queryObj["PNPDeviceID"].ToString();
                    Bik3Class.mainP.GestoreLog.WriteLine("Trovata porta seriale {0}. Id: {1}", ds, seriale);

                    //nel file ini tolto  & e messo _
                    seriale = seriale.Replace("&", "_");

                    // A port matching any of the three ids is accepted. Only the NORLENOR id selects
                    // the external tool below.
                    if ((seriale.Contains(nc07) || seriale.Contains(capture) ||  seriale.Contains(norlenor)))
                    {
                        usbStr = ds; //trovato
                        Bik3Class.mainP.GestoreLog.WriteLine("Usb associato alla porta " + ds);
                        break;
                    }
                }
                catch { }
            }

            if (usbStr == "")
            {
                MessageBox.Show(_TL("Impossibile trovara la periferica USB"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The tool gets no arguments, so the port found here only confirms that a device is
            // attached.
            if (seriale.Contains(norlenor))
            {
                try
                {
                    string strProcess = @".\FirmwareUpgrade\rt_autoCOM4G.exe";
                    bool ret = System.IO.File.Exists(strProcess);
                    if (ret)
                    {
                        System.Diagnostics.Process openProcess = new System.Diagnostics.Process();
                        string strParam = "";
                        openProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(strProcess, strParam);
                        openProcess.Start();
                    }
                    else
                    {
                        btnUpgradeA500xs4.Enabled = false;
                    }
                }
                catch (Exception)
                {
                    btnUpgradeA500xs4.Enabled = false;
                }

            }
            else
            {

                // Opens the dialog with XWSPLUS but caps its numPerif and numBus inputs at 32 and
                // 3. This happens before ShowDialog so the limits are in place while the modal
                // dialog is open.
                FrmUpgradeFirmwareRtlif frm = new FrmUpgradeFirmwareRtlif(FrmUpgradeFirmwareRtlif.TipoPeriferica.XWSPLUS);
                frm.numPerif.Maximum = 32;
                frm.numBus.Maximum  = 3;


                Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
                Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
                frm.ShowDialog();
            }
        }
                    
        #region ===================================== End ======================================

       
        /// <summary>
        /// Disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each button is created, placed and bound to its Click handler in InitializeComponent.
        /// The constructor and Load handler use them, so they exist only after that call.
        /// </summary>
        private System.Windows.Forms.Button btnUpgradeCentrale;
        private System.Windows.Forms.Button btnUpgradeA500;
        private System.Windows.Forms.Button btnUpgradeXsatWS;
        private System.Windows.Forms.Button btnUpgradeSirenaHP;
        private System.Windows.Forms.Button btnUpgradeXGSM485;
        private System.Windows.Forms.Button btnUpgradeXsatWSPLUS;
        private System.Windows.Forms.Button btnUpgradeICE;
        private System.Windows.Forms.Button btnUpgradeC8;
        private System.Windows.Forms.Button btnUpgradeXsatHpMini;
        private System.Windows.Forms.Button btnUpgradeXsatWS4;
        private System.Windows.Forms.Button btnUpgradeA600Evo;
        private System.Windows.Forms.Button btnUpgradeXsatWS4_OLD;
        private System.Windows.Forms.Button btnEsp32;
        private System.Windows.Forms.Button btnUpgradeA500xs4;

        /// <summary>
        /// Release used resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only when disposing is true and it exists;
            // base.Dispose runs in both cases and disposes the form's controls, these buttons
            // included.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - don't change contents with code editor
        /// </summary>
        private void InitializeComponent()
    {
            this.btnUpgradeCentrale = new System.Windows.Forms.Button();
            this.btnUpgradeA500 = new System.Windows.Forms.Button();
            this.btnUpgradeXsatWS = new System.Windows.Forms.Button();
            this.btnUpgradeSirenaHP = new System.Windows.Forms.Button();
            this.btnUpgradeXGSM485 = new System.Windows.Forms.Button();
            this.btnUpgradeXsatWSPLUS = new System.Windows.Forms.Button();
            this.btnUpgradeICE = new System.Windows.Forms.Button();
            this.btnUpgradeC8 = new System.Windows.Forms.Button();
            this.btnUpgradeXsatHpMini = new System.Windows.Forms.Button();
            this.btnUpgradeXsatWS4 = new System.Windows.Forms.Button();
            this.btnUpgradeA600Evo = new System.Windows.Forms.Button();
            this.btnUpgradeXsatWS4_OLD = new System.Windows.Forms.Button();
            this.btnEsp32 = new System.Windows.Forms.Button();
            this.btnUpgradeA500xs4 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnUpgradeCentrale
            // 
            this.btnUpgradeCentrale.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeCentrale.Location = new System.Drawing.Point(12, 7);
            this.btnUpgradeCentrale.Name = "btnUpgradeCentrale";
            this.btnUpgradeCentrale.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeCentrale.TabIndex = 23;
            this.btnUpgradeCentrale.Text = "CENTRALE";
            this.btnUpgradeCentrale.UseVisualStyleBackColor = true;
            this.btnUpgradeCentrale.Click += new System.EventHandler(this.btnUpgradeCentrale_Click);
            // 
            // btnUpgradeA500
            // 
            this.btnUpgradeA500.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeA500.Location = new System.Drawing.Point(12, 37);
            this.btnUpgradeA500.Name = "btnUpgradeA500";
            this.btnUpgradeA500.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeA500.TabIndex = 24;
            this.btnUpgradeA500.Text = "A500";
            this.btnUpgradeA500.UseVisualStyleBackColor = true;
            this.btnUpgradeA500.Click += new System.EventHandler(this.btnUpgradeA500_Click);
            // 
            // btnUpgradeXsatWS
            // 
            this.btnUpgradeXsatWS.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeXsatWS.Location = new System.Drawing.Point(12, 67);
            this.btnUpgradeXsatWS.Name = "btnUpgradeXsatWS";
            this.btnUpgradeXsatWS.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeXsatWS.TabIndex = 25;
            this.btnUpgradeXsatWS.Text = "XSATWS";
            this.btnUpgradeXsatWS.UseVisualStyleBackColor = true;
            this.btnUpgradeXsatWS.Click += new System.EventHandler(this.btnUpgradeXsatWS_Click);
            // 
            // btnUpgradeSirenaHP
            // 
            this.btnUpgradeSirenaHP.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeSirenaHP.Location = new System.Drawing.Point(12, 187);
            this.btnUpgradeSirenaHP.Name = "btnUpgradeSirenaHP";
            this.btnUpgradeSirenaHP.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeSirenaHP.TabIndex = 26;
            this.btnUpgradeSirenaHP.Text = "SIRENA HP";
            this.btnUpgradeSirenaHP.UseVisualStyleBackColor = true;
            this.btnUpgradeSirenaHP.Click += new System.EventHandler(this.btnUpgradeSirenaHP_Click);
            // 
            // btnUpgradeXGSM485
            // 
            this.btnUpgradeXGSM485.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeXGSM485.Location = new System.Drawing.Point(12, 217);
            this.btnUpgradeXGSM485.Name = "btnUpgradeXGSM485";
            this.btnUpgradeXGSM485.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeXGSM485.TabIndex = 27;
            this.btnUpgradeXGSM485.Text = "XGSM485";
            this.btnUpgradeXGSM485.UseVisualStyleBackColor = true;
            this.btnUpgradeXGSM485.Click += new System.EventHandler(this.btnUpgradeXGSM485_Click);
            // 
            // btnUpgradeXsatWSPLUS
            // 
            this.btnUpgradeXsatWSPLUS.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeXsatWSPLUS.Location = new System.Drawing.Point(12, 406);
            this.btnUpgradeXsatWSPLUS.Name = "btnUpgradeXsatWSPLUS";
            this.btnUpgradeXsatWSPLUS.Size = new System.Drawing.Size(142, 20);
            this.btnUpgradeXsatWSPLUS.TabIndex = 29;
            this.btnUpgradeXsatWSPLUS.Text = "XSATWS PLUS";
            this.btnUpgradeXsatWSPLUS.UseVisualStyleBackColor = true;
            this.btnUpgradeXsatWSPLUS.Visible = false;
            this.btnUpgradeXsatWSPLUS.Click += new System.EventHandler(this.btnUpgradeXsatWSPLUS_Click);
            // 
            // btnUpgradeICE
            // 
            this.btnUpgradeICE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeICE.Location = new System.Drawing.Point(12, 247);
            this.btnUpgradeICE.Name = "btnUpgradeICE";
            this.btnUpgradeICE.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeICE.TabIndex = 30;
            this.btnUpgradeICE.Text = "ICE";
            this.btnUpgradeICE.UseVisualStyleBackColor = true;
            this.btnUpgradeICE.Click += new System.EventHandler(this.btnUpgradeICE_Click);
            // 
            // btnUpgradeC8
            // 
            this.btnUpgradeC8.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeC8.Location = new System.Drawing.Point(12, 277);
            this.btnUpgradeC8.Name = "btnUpgradeC8";
            this.btnUpgradeC8.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeC8.TabIndex = 31;
            this.btnUpgradeC8.Text = "C8";
            this.btnUpgradeC8.UseVisualStyleBackColor = true;
            this.btnUpgradeC8.Click += new System.EventHandler(this.btnUpgradeC8_Click);
            // 
            // btnUpgradeXsatHpMini
            // 
            this.btnUpgradeXsatHpMini.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeXsatHpMini.Location = new System.Drawing.Point(12, 157);
            this.btnUpgradeXsatHpMini.Name = "btnUpgradeXsatHpMini";
            this.btnUpgradeXsatHpMini.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeXsatHpMini.TabIndex = 32;
            this.btnUpgradeXsatHpMini.Text = "XSATHP MINI";
            this.btnUpgradeXsatHpMini.UseVisualStyleBackColor = true;
            this.btnUpgradeXsatHpMini.Click += new System.EventHandler(this.btnUpgradeXsatHpMini_Click);
            // 
            // btnUpgradeXsatWS4
            // 
            this.btnUpgradeXsatWS4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeXsatWS4.Location = new System.Drawing.Point(12, 127);
            this.btnUpgradeXsatWS4.Name = "btnUpgradeXsatWS4";
            this.btnUpgradeXsatWS4.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeXsatWS4.TabIndex = 33;
            this.btnUpgradeXsatWS4.Text = "XSATWS 4 / VIDEO";
            this.btnUpgradeXsatWS4.UseVisualStyleBackColor = true;
            this.btnUpgradeXsatWS4.Click += new System.EventHandler(this.btnUpgradeXsatWS4_Click);
            // 
            // btnUpgradeA600Evo
            // 
            this.btnUpgradeA600Evo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeA600Evo.Location = new System.Drawing.Point(12, 307);
            this.btnUpgradeA600Evo.Name = "btnUpgradeA600Evo";
            this.btnUpgradeA600Evo.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeA600Evo.TabIndex = 34;
            this.btnUpgradeA600Evo.Text = "A600 EVO";
            this.btnUpgradeA600Evo.UseVisualStyleBackColor = true;
            this.btnUpgradeA600Evo.Click += new System.EventHandler(this.btnUpgradeA600Evo_Click);
            // 
            // btnUpgradeXsatWS4_OLD
            // 
            this.btnUpgradeXsatWS4_OLD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeXsatWS4_OLD.Location = new System.Drawing.Point(12, 97);
            this.btnUpgradeXsatWS4_OLD.Name = "btnUpgradeXsatWS4_OLD";
            this.btnUpgradeXsatWS4_OLD.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeXsatWS4_OLD.TabIndex = 35;
            this.btnUpgradeXsatWS4_OLD.Text = "XSATWS 4 ";
            this.btnUpgradeXsatWS4_OLD.UseVisualStyleBackColor = true;
            this.btnUpgradeXsatWS4_OLD.Click += new System.EventHandler(this.btnUpgradeXsatWS4_OLD_Click);
            // 
            // btnEsp32
            // 
            this.btnEsp32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEsp32.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEsp32.Location = new System.Drawing.Point(12, 376);
            this.btnEsp32.Name = "btnEsp32";
            this.btnEsp32.Size = new System.Drawing.Size(142, 24);
            this.btnEsp32.TabIndex = 36;
            this.btnEsp32.Text = "ESP32";
            this.btnEsp32.UseVisualStyleBackColor = true;
            this.btnEsp32.Visible = false;
            this.btnEsp32.Click += new System.EventHandler(this.btnEsp32_Click);
            // 
            // btnUpgradeA500xs4
            // 
            this.btnUpgradeA500xs4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUpgradeA500xs4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpgradeA500xs4.Location = new System.Drawing.Point(12, 337);
            this.btnUpgradeA500xs4.Name = "btnUpgradeA500xs4";
            this.btnUpgradeA500xs4.Size = new System.Drawing.Size(142, 24);
            this.btnUpgradeA500xs4.TabIndex = 37;
            this.btnUpgradeA500xs4.Text = "A500XS4";
            this.btnUpgradeA500xs4.UseVisualStyleBackColor = true;
            this.btnUpgradeA500xs4.Click += new System.EventHandler(this.btnUpgradeA500xs4_Click);
            // 
            // FrmAggiornaFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(172, 430);
            this.Controls.Add(this.btnUpgradeA500xs4);
            this.Controls.Add(this.btnEsp32);
            this.Controls.Add(this.btnUpgradeXsatWS4_OLD);
            this.Controls.Add(this.btnUpgradeA600Evo);
            this.Controls.Add(this.btnUpgradeXsatWS4);
            this.Controls.Add(this.btnUpgradeXsatHpMini);
            this.Controls.Add(this.btnUpgradeC8);
            this.Controls.Add(this.btnUpgradeICE);
            this.Controls.Add(this.btnUpgradeXsatWSPLUS);
            this.Controls.Add(this.btnUpgradeXGSM485);
            this.Controls.Add(this.btnUpgradeSirenaHP);
            this.Controls.Add(this.btnUpgradeXsatWS);
            this.Controls.Add(this.btnUpgradeA500);
            this.Controls.Add(this.btnUpgradeCentrale);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmAggiornaFirmware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aggiorna firmware";
            this.Load += new System.EventHandler(this.FrmAggiornaFirmware_Load);
            this.ResumeLayout(false);

    }
    #endregion
    }
}
