/*
 * Edits the settings of one wireless siren, picked by ns, on a wizard page, and keeps every value
 * as a string in frmWix under keys built from type_prefix or param_prefix plus ns. The constructor
 * picks the type and parameter tables for the panel family and fills the option combos. It then
 * compares the stored siren type with a model byte decoded from the panel's hex dump and flags any
 * mismatch on the type combo. Picking a siren type shows only the rows its BITMAP16 enables and
 * loads each control from its stored value or a default. Later edits are written straight back,
 * and a play button plays a sample sound for up to 8 seconds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Raptor;
using Xtream;
using Bik3;
using System.IO;
using CoreLib.Class;
using static CoreLib.Class.Utils;
using CoreLib.EEProm;

namespace Jalranex.Wixard.Pages
{
    public partial class ctrl_sirene_param : UserControl
    {
        #region Member
        /// <summary>
        /// Host wizard; all values are read and written only through its GetValue, GetSubValue and
        /// SetSubValue.
        /// </summary>
        WixardMain frmWix;
        Dictionary<WixardMain.ValuesKey, string> ht_value;
        /// <summary>
        /// While not null a sample is playing, and the next press of the play button stops it
        /// instead of starting another.
        /// </summary>
        CoreLib.Class.Mp3Player mp3P;
        System.Windows.Forms.Timer t_close;

        /// <summary>
        /// Siren index that goes into every key. With ns 3 on Raptor the type key is "type_3" and
        /// the flash key is "param_3_chkParamSirWFlash"; on Xtream they become "type_sir_3" and
        /// "param_sir_3_chkParamSirWFlash".
        /// </summary>
        int ns = 0;

        #endregion

        /// <summary>
        /// Sends the Italian literal text through the program's language manager.
        /// </summary>
        private string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        #region Ctor
        /// <summary>
        /// Builds only the controls; frmWix stays null and no options or values are loaded.
        /// </summary>
        public ctrl_sirene_param()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The prefixes and tables must be set before the stored type is read. The combos must be
        /// filled before any value is selected in them.
        /// </summary>
        public ctrl_sirene_param(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value, int ns)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            this.ns = ns;

            // Xtream and Fenice share the Xtream tables, and both prefixes gain "sir_".
            if (frmWix.isXtream || frmWix.isFenice)
            {
                HT_SIRENEW_PARAM = XtreamClass.GetParametriSireneWireless();
                HT_SIRENEW_NAME = XtreamClass.GetNomiSireneWireless();
                type_prefix += "sir_";
                param_prefix += "sir_";
            }
            if (frmWix.isCapture)
            {
                HT_SIRENEW_PARAM = Bik3Class.GetParametriSireneWireless();
                HT_SIRENEW_NAME = Bik3Class.GetNomiSireneWireless();
                type_prefix += "sir_";
                param_prefix += "sir_";
            }


            // Stored type as decimal text, read before the controls exist; it may be empty.
            string wltpSirena = frmWix.GetSubValue(WixardMain.ValuesKey.SensType, type_prefix + ns.ToString());


            InitializeComponent();

            // Must come before the type combo is set up, because LoadParamUI selects among these
            // items.
            LoadComboParams();

            //rilevo se č presente un sensore congruo
            // Where the image builders put the siren's model byte: ns itself (already 128+i) on
            // Raptor and Esprit, offset 32 of its satellite's 48-byte block elsewhere.
            Int32 indexOfType = ns;
            // For satellite 2 the index is 2 * 48 + 32 = 128.
            if (frmWix.isXtream || frmWix.isFenice || frmWix.isCapture)
            {
                indexOfType = (CalvaTix.QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.SensType, "sat_sir_" + ns)) * 48) + 32;
            }

            byte[] array_wld = null;
            try
            {
                // Parsed as hyphen-separated hex pairs, so "00-1A-FF" gives {0x00, 0x1A, 0xFF}. A
                // malformed pair is caught silently, and the array keeps whatever was filled
                // before it.
                string wldCentrale = frmWix.GetValue(WixardMain.ValuesKey.SensTypeCentrale);
                if (wldCentrale != "")
                {
                    string[] chars = wldCentrale.Split(new char[] { '-' });
                    array_wld = new byte[chars.Length];
                    for (int i = 0; i < chars.Length; i++)
                    {
                        array_wld[i] = (Convert.ToByte(chars[i], 16));
                    }
                }
            }
            catch (Exception)
            {
            }

            // The recorded model byte is compared as a decimal string against the stored type.
            if (array_wld != null && array_wld.Length > indexOfType && wltpSirena != array_wld[indexOfType].ToString())
            {
                // The message shows the model's name when the table knows the byte, otherwise its
                // decimal value.
                Int32 value = array_wld[indexOfType];
                string name = value.ToString();
                if (HT_SIRENEW_NAME.ContainsKey(value))
                {
                    name = HT_SIRENEW_NAME[value];
                }

                // A zero byte goes to the warning provider; any other mismatching byte goes to the
                // error provider.
                if (value == 0)
                {
                    warningMonitor.SetError(cmbTipoSirenaRadio, _TL("Sirena non congrua con la centrale:") + $" {name}");

                }
                else
                {
                    errMonitor.SetError(cmbTipoSirenaRadio, _TL("Sirena non congrua con la centrale:") + $" {name}");

                }



            }


            // The designer adds no items here. This fills the combo from HT_SIRENEW_NAME, selects
            // the key whose decimal text equals the stored type and falls back to the first entry.
            if (cmbTipoSirenaRadio.Items.Count == 0)
            {
                foreach (var k in HT_SIRENEW_NAME.Keys)
                {
                    CoreLib.Class.Utils.CmbItem cmb_tmp = new CmbItem(k, HT_SIRENEW_NAME[k]);
                    cmbTipoSirenaRadio.Items.Add(cmb_tmp);
                    if (wltpSirena == k.ToString()) cmbTipoSirenaRadio.SelectedItem = cmb_tmp;


                }


                if (cmbTipoSirenaRadio.SelectedItem == null)
                    cmbTipoSirenaRadio.SelectedIndex = 0;

                // Attached only after the list is filled and selected, so the setup above does not
                // trigger a reload.
                cmbTipoSirenaRadio.SelectedIndexChanged += new System.EventHandler(this.cmbTipoSirenaRadio_SelectedIndexChanged);

            }


            // With this flag set, LoadParamUI keeps saved values, and this direct call shows the
            // rows, loads them and writes the type back. A later type change made by the user runs
            // with the flag clear, so every parameter resets to its default.
            suspend_load_default = true;

            this.cmbTipoSirenaRadio_SelectedIndexChanged(null, null);

            suspend_load_default = false;


        }
        #endregion

        #region Utility
        string type_prefix = "type_";
        string param_prefix = "param_";
        /// <summary>
        /// While true, the change handlers of the parameter controls write nothing back.
        /// </summary>
        bool suspend_change_events = false;
        bool suspend_load_default = false;


        /// <summary>
        /// Raptor tables are the defaults; the constructor replaces them for the other families.
        /// Keys are siren type codes.
        /// </summary>
        Dictionary<Int32, BITMAP16> HT_SIRENEW_PARAM = RaptorClass.GetParametriSireneWireless();
        Dictionary<Int32, string> HT_SIRENEW_NAME = RaptorClass.GetNomiSireneWireless();



        /// <summary>
        /// Each item's key is the raw bit value stored for it. Intensity "3" has key 2 &lt;&lt; 3 =
        /// 16, sensitivity "8" has 7 &lt;&lt; 4 = 112, and "3 minuti" has 0x40.
        /// </summary>
        void LoadComboParams()
        {
            suspend_change_events = true;
            // Removing the handlers first keeps each one attached exactly once when they are added
            // again below.
            chkParamSirWAbilitaSensVibr.CheckedChanged -= chkParamSirWAbilitaSensVibr_CheckedChanged;
            chkParamSirWAttivaAcc.CheckedChanged -= chkParamSirWAttivaAcc_CheckedChanged;


            cmbPSireneWAlimentazione.Items.Add(new CmbItem(0, _TL("Batteria 6V")));
            cmbPSireneWAlimentazione.Items.Add(new CmbItem(4, _TL("Alim. 12V + batteria")));

            cmbPSireneWTempoSuonata.Items.Add(new CmbItem(0x00, _TL("1 minuto")));
            cmbPSireneWTempoSuonata.Items.Add(new CmbItem(0x40, _TL("3 minuti")));

            for (int i = 0; i < 8; i++)
            {
                cmdPSireneWIntensSuono.Items.Add(new CmbItem((i) << 3, (i + 1).ToString()));
            }

            for (int i = 0; i < 8; i++)
            {
                cmbPSireneWTipoSuono.Items.Add(new CmbItem(i, (i + 1).ToString()));
            }

            for (int i = 0; i < 8; i++)
            {
                cmbPSireneWSensVibr.Items.Add(new CmbItem((i) << 4, (i + 1).ToString()));
            }

            for (int i = 0; i < 16; i++)
            {
                cmbPSireneWNumImp.Items.Add(new CmbItem(i, (i + 1).ToString()));
            }



            chkParamSirWAbilitaSensVibr.CheckedChanged += chkParamSirWAbilitaSensVibr_CheckedChanged;
            chkParamSirWAttivaAcc.CheckedChanged += chkParamSirWAttivaAcc_CheckedChanged;


            cmbPSireneWRip.Items.Add(new CmbItem(0, _TL("Non associato")));


            // Repeater keys run from 8 to 11, with 0 meaning none.
            for (int i = 1; i <= 4; i++)
            {
                cmbPSireneWRip.Items.Add(new CmbItem(7 + i, "RPT WS4 " + i.ToString()));
            }


            suspend_change_events = false;
        }



        /// <summary>
        /// Bits 0 to 9 of the type's BITMAP16 switch the rows on. The repeater row depends only on
        /// isRaptor. A type missing from the table hides every row and loads no values.
        /// </summary>
        void ReloadParamSirena(Int32 tipoSirena)
        {
            if (HT_SIRENEW_PARAM.ContainsKey(tipoSirena))
            {
                BITMAP16 param_sir = HT_SIRENEW_PARAM[tipoSirena];
                pnlSirWAttivaAcc.Visible = param_sir.GetAt(0);
                pnlSirWTempo.Visible = param_sir.GetAt(1);
                pnlSirWIntens.Visible = param_sir.GetAt(2);
                pnlSirWTipoSuono.Visible = param_sir.GetAt(3);
                pnlSirWSensVibr.Visible = param_sir.GetAt(4);
                pnlSirWAlim.Visible = param_sir.GetAt(5);
                pnlSirWTamper.Visible = param_sir.GetAt(6);
                pnlSirWFlash.Visible = param_sir.GetAt(7);
                pnlSirWAttivaSensV.Visible = param_sir.GetAt(8);
                pnlSirWNumImp.Visible = param_sir.GetAt(9);
                pnlSirWRip.Visible = frmWix.isRaptor;


                // Stops the loads below from being written back through
                // cmbParam_SelectedIndexChanged and chkParam_CheckedChanged.
                suspend_change_events = true;


                // The accelerometer and vibration coupling handlers ignore the flag. Loading the
                // accelerometer first lets a checked vibration value then force it back on.
                LoadParamUI(chkParamSirWAttivaAcc);
                LoadParamUI(chkParamSirWAbilitaSensVibr);
                LoadParamUI(chkParamSirWFlash);
                LoadParamUI(chkParamSirWTamper);
                LoadParamUI(cmbPSireneWAlimentazione);
                LoadParamUI(cmbPSireneWNumImp);
                LoadParamUI(cmbPSireneWSensVibr);
                LoadParamUI(cmbPSireneWTempoSuonata);
                LoadParamUI(cmbPSireneWTipoSuono);
                LoadParamUI(cmdPSireneWIntensSuono);
                LoadParamUI(cmbPSireneWRip);

                suspend_change_events = false;
            }
            else
            {
                pnlSirWAttivaAcc.Visible = false;
                pnlSirWTempo.Visible = false;
                pnlSirWIntens.Visible = false;
                pnlSirWTipoSuono.Visible = false;
                pnlSirWSensVibr.Visible = false;
                pnlSirWAlim.Visible = false;
                pnlSirWTamper.Visible = false;
                pnlSirWFlash.Visible = false;
                pnlSirWAttivaSensV.Visible = false;
                pnlSirWNumImp.Visible = false;
                pnlSirWRip.Visible = false;

            }
        }
        /// <summary>
        /// è utilizzata per sovrascrivere le impostazioni dalla type alla param
        /// </summary>
        /// <param name="ctrl"></param>
        void LoadParamUI(Control ctrl)
        {


            // Key matches the one the change handlers write, so saved values round-trip.
            string safe_param = ctrl.Name;
            string strKey = param_prefix + ns + "_" + safe_param;
            string strValue = frmWix.GetSubValue(WixardMain.ValuesKey.SensParam, strKey);

            // On a user type change every control takes its default; while the flag is set, only
            // missing values do. The chosen value is stored either way.
            if (!suspend_load_default || strValue == "")
            {
                //eseguo il caricamento default del controllo perchč non c'č ancora salvato 
                //del valore nella param


                if (safe_param == "chkParamSirWAttivaAcc") strValue = "1";
                else if (safe_param == "cmbPSireneWTempoSuonata") strValue = "0";
                else if (safe_param == "cmdPSireneWIntensSuono") strValue = (24).ToString();
                else if (safe_param == "cmbPSireneWTipoSuono") strValue = "0";
                else if (safe_param == "cmbPSireneWAlimentazione") strValue = "0";
                else if (safe_param == "chkParamSirWFlash") strValue = "1";
                else if (safe_param == "cmbPSireneWSensVibr") strValue = (112).ToString();
                else if (safe_param == "cmbPSireneWNumImp") strValue = "15";
                else if (safe_param == "cmbPSireneWRip") strValue = "0";


                frmWix.SetSubValue(WixardMain.ValuesKey.SensParam, strKey, strValue);
            }


            // Only "1" checks a box. The tamper and vibration-enable boxes have no default, so
            // they get "" and end up unchecked.
            if (ctrl is CheckBox)
            {
                CheckBox chk = (CheckBox)ctrl;
                chk.Checked = (strValue == "1");
            }
            else if (ctrl is ComboBox)
            {
                ComboBox cmb = (ComboBox)ctrl;

                bool selected = false;
                foreach (CmbItem cmb_item in cmb.Items)
                {
                    // Matches by the key's decimal text; a value that matches no key selects the
                    // first item.
                    if (((object)cmb_item.chiave).ToString() == strValue)
                    {
                        cmb.SelectedItem = cmb_item;
                        selected = true;
                        break;
                    }
                }

                if (!selected && cmb.Items.Count > 0)
                {
                    cmb.SelectedIndex = 0;
                }
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Stores the selected item's key as decimal text under the same key LoadParamUI reads.
        /// </summary>
        private void cmbParam_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (!suspend_change_events)
            {
                string safe_param = ((ComboBox)sender).Name;
                string strKey = param_prefix + ns + "_" + safe_param;
                string strValue = ((Int32)((CmbItem)((ComboBox)sender).SelectedItem).chiave).ToString();
                frmWix.SetSubValue(WixardMain.ValuesKey.SensParam, strKey, strValue);
            }
        }

        /// <summary>
        /// Stores "1" for checked and "0" for unchecked.
        /// </summary>
        private void chkParam_CheckedChanged(object sender, EventArgs e)
        {

            if (!suspend_change_events)
            {
                string safe_param = ((CheckBox)sender).Name;
                string strKey = param_prefix + ns + "_" + safe_param;

                string strValue = "0";
                if (((CheckBox)sender).Checked) strValue = "1";

                frmWix.SetSubValue(WixardMain.ValuesKey.SensParam, strKey, strValue);
            }
        }




        #endregion

        /// <summary>
        /// Shows the rows before storing the new type.
        /// </summary>
        private void cmbTipoSirenaRadio_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int32 tipoSirena = (Int32)((CmbItem)cmbTipoSirenaRadio.SelectedItem).chiave;

            ReloadParamSirena(tipoSirena);
            frmWix.SetSubValue(WixardMain.ValuesKey.SensType, type_prefix + ns.ToString(), tipoSirena.ToString());

        }





        #region sound

        /// <summary>
        /// Index 2 gives "SR03.mp3". The paths are relative to the working directory, and the
        /// extracted file goes into Help\TmpSound.
        /// </summary>
        private void btn_play_Click(object sender, EventArgs e)
        {
            try
            {
                string zipsuonisirene = "SR" + (cmbPSireneWTipoSuono.SelectedIndex + 1).ToString("00") + ".mp3";

                string filename = ".\\Help\\soundsirene.zarc";

                string tempdir_p = ".\\Help\\TmpSound\\";
                if (!Directory.Exists(tempdir_p))
                {
                    Directory.CreateDirectory(tempdir_p);
                }


                // A second press while a sample plays only stops it and returns.
                if (mp3P != null)
                {
                    //termino interempestivamente il suono corrente
                    try
                    {

                        mp3P.Close();
                        mp3P = null;
                        if (t_close != null)
                        {
                            t_close.Stop();
                            t_close.Dispose();
                            t_close = null;
                        }
                    }
                    catch { }
                    return;

                }
                //inizio suono nuovo
                mp3P = new Mp3Player();
                GetMp3FromZip(filename, tempdir_p, zipsuonisirene);
                mp3P.Open(tempdir_p + zipsuonisirene);
                mp3P.Play(false);



                //chiusura trovle
                t_close = new System.Windows.Forms.Timer();
                // After 8000 ms the timer closes the player and clears mp3P, so the next press
                // starts a new sample.
                t_close.Interval = 8000;
                t_close.Tick += new EventHandler(t_close_Tick);
                t_close.Start();


            }
            catch (Exception ex)
            {
                Console.WriteLine("Sound mp3 error: " + ex.Message);
            }
        }

        /// <summary>
        /// Closes the player, clears mp3P and stops and disposes the timer that fired. Any error is
        /// ignored.
        /// </summary>
        private void t_close_Tick(object sender, EventArgs e)
        {
            try
            {
                mp3P.Close();
                mp3P = null;
                ((System.Windows.Forms.Timer)sender).Stop();
                ((System.Windows.Forms.Timer)sender).Dispose();



            }
            catch { }

        }

        /// <summary>
        /// Reads the archive's entries in order and copies the first file whose name matches fname,
        /// ignoring case, to out_dir in 32 KB chunks, then returns true. It returns false when the
        /// archive is missing, no entry matches, or anything throws.
        /// </summary>
        private bool GetMp3FromZip(string zipdocfile, string out_dir, string fname)
        {
            try
            {
                if (File.Exists(zipdocfile))
                {

                    const int buffer = 32768;
                    byte[] data = new byte[buffer];

                    ICSharpCode.SharpZipLib.Zip.ZipInputStream zipinputstream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(zipdocfile));
                    ICSharpCode.SharpZipLib.Zip.ZipEntry zipentry = zipinputstream.GetNextEntry();
                    while (zipentry != null)
                    {
                        if (!zipentry.IsDirectory)
                        {
                            if (zipentry.Name.ToLower() == fname.ToLower())
                            {
                                using (FileStream streamWriter = new FileStream(out_dir + fname, FileMode.Create))
                                {
                                    int size;
                                    do
                                    {
                                        // The loop ends on a read of 0 bytes, and writing that
                                        // empty chunk has no effect.
                                        size = zipinputstream.Read(data, 0, data.Length);
                                        streamWriter.Write(data, 0, size);

                                    } while (size > 0);

                                }

                                zipinputstream.Close();
                                return true;
                            }
                        }
                        zipentry = zipinputstream.GetNextEntry();

                    }
                    zipinputstream.Close();
                    return false;
                }

            }
            catch { }
            return false;
        }

        #endregion event sound


        /// <summary>
        /// Clearing the accelerometer also clears vibration sensing.
        /// </summary>
        private void chkParamSirWAttivaAcc_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkParamSirWAttivaAcc.Checked)
            {
                chkParamSirWAbilitaSensVibr.Checked = false;
            }
        }

        /// <summary>
        /// Enabling vibration sensing also turns the accelerometer on.
        /// </summary>
        private void chkParamSirWAbilitaSensVibr_CheckedChanged(object sender, EventArgs e)
        {
            if (chkParamSirWAbilitaSensVibr.Checked)
            {
                chkParamSirWAttivaAcc.Checked = true;
            }
        }
    }
}
