/*
 * Wizard page that asks, for each serial siren counted earlier, which of eight sounds it should
 * play, and lets the user hear a sound before choosing. SetParams reads SireneNum and builds one
 * tab per siren, each with a spinner whose choice is stored as a sub-value "suono" plus the siren
 * index under SireneSoundParam. The play button reads its spinner through the Tag, unpacks the
 * matching mp3 from a zip archive into a temporary folder and plays it through the shared player
 * field. A timer closes the player after eight seconds, and a click while the player is open stops
 * it instead of starting another. Next and Prev walk through the tabs before the page reports it
 * is done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CoreLib.Class;
using CoreLib;
using static CoreLib.Class.Utils;
using Raptor;
using Jalranex.Wixard.Pages;
using ICSharpCode.SharpZipLib.Zip;
using CalvaTix;
using System.IO;

namespace Jalranex.Wixard.Pages
{
    public class pageSireneSoundParam : UserControl, IWixardCtrl
    {
        WixardMain frmWix;

        Dictionary<WixardMain.ValuesKey, string> ht_value;

        /// <summary>
        /// Player of the sound now playing, or null when nothing plays; btn_play_Click and
        /// t_close_Tick both use it to tell whether to stop or start.
        /// </summary>
        Mp3Player mp3P;
        
        Timer t_close;

        private IContainer components = null;
        private TabControl tabSireneInfo;
        private TabPage tbSirene;
        private TabPage tabPage2;
        private Label lblSireneSuono;
        
        string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public pageSireneSoundParam()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            int num_s = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.SireneNum));

            // Removes the two designer placeholder tabs and any tabs left from an earlier visit,
            // so the tab count equals the siren count.
            tabSireneInfo.TabPages.Clear();

            for (int i = 0; i < num_s; i++)
            {
                string title = _TL("Sirena") + " " + (i + 1);
                // The key "sir" plus the index lets the new tab be fetched back by name right
                // after it is added.
                string tabK = "sir"+i;
                this.tabSireneInfo.TabPages.Add(tabK, title);
                TabPage tp = this.tabSireneInfo.TabPages[tabK];
                LoadTabPage(tp, i);
            }
            
            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext()
        {
            // Returns false after moving to the next tab and true only on the last tab, or when
            // there are no tabs (SelectedIndex is then -1, which is below Count - 1 = -1 only if
            // tabs exist).
            if (this.tabSireneInfo.SelectedIndex < this.tabSireneInfo.TabPages.Count - 1)
            {
                this.tabSireneInfo.SelectedIndex++;
                
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool OnPrev()
        {
            // Mirrors OnNext: steps back one tab, returning true only from the first tab.
            if (this.tabSireneInfo.SelectedIndex > 0)
            {
                this.tabSireneInfo.SelectedIndex--;
                
                return false;
            }
            else
            {
                return true;
            }
        }

        private void LoadTabPage(TabPage tp, int ns)
        {
            // Sub-value name for this siren, e.g. ns 2 gives "suono2"; numS_ValueChanged reads it
            // back from the spinner's Tag.
            string vname = "suono" + ns;

            NumericUpDown num = new NumericUpDown();
            num.Minimum = 1;
            num.Maximum = 8;
            num.Font = this.lblSireneSuono.Font;
            num.Tag = vname;

            Label lbl = new Label();
            lbl.Text = _TL("Suono n.");
            lbl.Font = this.lblSireneSuono.Font;

            Button b = new Button();
            b.Text = _TL("Riproduci suono");
            b.Font = this.lblSireneSuono.Font;
            
            lbl.Left = 0;
            lbl.Top = 50;
            num.Left = 150;
            num.Top = lbl.Top;

            b.Left = 350;
            b.Width = 200;
            b.Top = lbl.Top;
            b.Height = 75;
            // The button keeps a reference to its own spinner so the click plays the sound
            // currently selected on that tab.
            b.Tag = num;
            b.Click += new EventHandler(btn_play_Click);

            string val = frmWix.GetSubValue(WixardMain.ValuesKey.SireneSoundParam, vname);
            
            int sitem = 1;
            if (val != "")
            {
                sitem = QConvert.GetIntOrZero(val);
            }

            // An empty stored value, or one that converts to 0, both give sound 1, the spinner's
            // minimum.
            if (sitem == 0) sitem = 1;

            num.Value = sitem;

            // The handler is attached after the value is loaded, so filling the tab writes nothing
            // back to the wizard.
            num.ValueChanged += new EventHandler(numS_ValueChanged);

            tp.Controls.Add(lbl);
            tp.Controls.Add(num);
            tp.Controls.Add(b);

        }

       private void btn_play_Click(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown num = (NumericUpDown)((Control)sender).Tag;

                // Example: a spinner value of 3 plays the archive entry "suono3.mp3".
                string fname="suono" +num.Value.ToString()+".mp3";
                string sound_file = @".\Help\soundsirene.zarc";
                string sound_tmp_dir = @".\Help\TmpSound\";

                if(!Directory.Exists(sound_tmp_dir))
                {
                    Directory.CreateDirectory(sound_tmp_dir);
                }

                // With a player already open this click only stops playback and its close timer,
                // then returns without starting a new sound.
                if (mp3P != null)
                {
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
                    catch
                    {
                    }
                    finally
                    {
                    }

                    return;
                }

                mp3P = new CoreLib.Class.Mp3Player ();

                GetMp3FromZip(sound_file,sound_tmp_dir,fname);

                mp3P.Open(sound_tmp_dir+fname);
                mp3P.Play(false);

                // Closes the player after 8 seconds so that a later click starts a new sound
                // rather than stopping an old one.
                t_close = new Timer();
                t_close.Interval = 8 * 1000;
                t_close.Tick += new EventHandler(t_close_Tick);
                t_close.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Sound mp3 error: "+ex.Message);
            }
        }

        /// <summary>
        /// Closes the player and stops and disposes the timer that raised the tick; any error is
        /// ignored.
        /// </summary>
        private void t_close_Tick(object sender, EventArgs e)
        {
            try
            {
                mp3P.Close();
                mp3P = null;
                ((Timer)sender).Stop();
                ((Timer)sender).Dispose();
            }
            catch
            {
            }
        }
        
        private void numS_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = (NumericUpDown)sender;

            string vname = num.Tag.ToString();

            this.frmWix.SetSubValue(WixardMain.ValuesKey.SireneSoundParam, vname, num.Value.ToString());
        }

        /// <summary>
        /// Scans the archive entries in order and writes the first non-directory entry whose name
        /// equals fname, ignoring case, to out_dir plus fname, replacing any existing file. Returns
        /// true only when that entry was written; a missing archive, no matching entry or any
        /// exception gives false.
        /// </summary>
        bool GetMp3FromZip(string zipdocfile, string out_dir, string fname)
        {
            try
            {
                if (File.Exists(zipdocfile))
                {
                    // 2 << 14 is 32768, the size of each chunk copied from the archive stream.
                    byte[] data = new byte[2 << 14];
                    ZipInputStream s = new ZipInputStream(File.OpenRead(zipdocfile));
                    ZipEntry theEntry = s.GetNextEntry();

                    while (theEntry != null)
                    {
                        if (!theEntry.IsDirectory && theEntry.Name.ToLower() == fname.ToLower())
                        {
                            using (FileStream o = new FileStream(out_dir + fname, FileMode.Create))
                            {
                                int b = 0;
                                while (true)
                                {
                                    b = s.Read(data, 0, data.Length);
                                    o.Write(data, 0, b);
                                    // A read of 0 marks the end of the entry; the write just
                                    // before it then writes no bytes.
                                    if (b <= 0)
                                        break;
                                }
                            }

                            s.Close();
                            return true;
                        }

                        theEntry = s.GetNextEntry();
                    }

                    s.Close();

                    return false;
                }
            }
            catch
            {
            }

            return false;
        }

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
            this.tabSireneInfo = new TabControl();
            this.tbSirene = new TabPage();
            this.tabPage2 = new TabPage();
            this.lblSireneSuono = new Label();
            this.tabSireneInfo.SuspendLayout();
            this.SuspendLayout();

            this.tabSireneInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabSireneInfo.Controls.Add(this.tbSirene);
            this.tabSireneInfo.Controls.Add(this.tabPage2);
            this.tabSireneInfo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tabSireneInfo.Location = new Point(8, 80);
            this.tabSireneInfo.Name = "tabSireneInfo";
            this.tabSireneInfo.SelectedIndex = 0;
            this.tabSireneInfo.Size = new Size(768, 524);
            this.tabSireneInfo.TabIndex = 15;

            this.tbSirene.Location = new Point(4, 29);
            this.tbSirene.Name = "tbSirene";
            this.tbSirene.Padding = new Padding(3);
            this.tbSirene.Size = new Size(760, 491);
            this.tbSirene.TabIndex = 0;
            this.tbSirene.Text = "tabPage1";
            this.tbSirene.UseVisualStyleBackColor = true;

            this.tabPage2.Location = new Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(760, 491);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;

            this.lblSireneSuono.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSireneSuono.Location = new Point(3, 0);
            this.lblSireneSuono.Name = "lblSireneSuono";
            this.lblSireneSuono.Size = new Size(773, 63);
            this.lblSireneSuono.TabIndex = 14;
            this.lblSireneSuono.Text = "Seleziona il tipo di suono per ogni sirena";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabSireneInfo);
            this.Controls.Add(this.lblSireneSuono);
            this.Name = "pageSireneSoundParam";
            this.Size = new Size(779, 593);
            this.tabSireneInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
