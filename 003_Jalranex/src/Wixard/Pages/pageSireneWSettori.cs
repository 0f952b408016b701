/*
 * Lets the user assign radio sirens to sectors on a wizard page, with one tab per sector and a
 * checklist of all radio sirens in each. SetParams must run first, since it stores the WixardMain
 * reference and builds the tabs from the sector count and names kept there. Each tick is written
 * straight back to WixardMain under SirenaRadioSettori. OnNext refuses to leave until every siren
 * is ticked in some sector.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaTix;
using static CoreLib.Class.Utils;

namespace Jalranex.Wixard.Pages {
    public class pageSireneWSettori : UserControl, IWixardCtrl {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;
        private IContainer components;
        private TabControl tabSirSett;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label lblSireneRadioSett;

        string _TL(string s) {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageSireneWSettori() {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value) {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            int num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSettori));
            // Drops the designer placeholder tabs and any tabs from an earlier call, so showing
            // the page again does not duplicate them.
            tabSirSett.TabPages.Clear();
            for (int i = 0; i < num; i++) {
                string label = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroSettoriSub, "sett" + i);
                // An unnamed sector gets a translated default, e.g. index 0 becomes "Settore 1".
                if (label == "")
                    label = _TL("Settore") + " " + (i + 1).ToString();
                string key = "sett" + i;
                tabSirSett.TabPages.Add(key, label);
                TabPage tabPage = tabSirSett.TabPages[key];
                LoadTabPage(tabPage, i);
            }
            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext() {
            // Next only advances one tab and keeps the wizard on this page until the last sector
            // tab, where the assignments are validated.
            if (tabSirSett.SelectedIndex < tabSirSett.TabPages.Count - 1) {
                tabSirSett.SelectedIndex++;
                return false;
            } else {
                int non_associate;
                if(!CheckValue(out non_associate)) {
                    MessageBox.Show(string.Format(_TL("La sirena {0} non è associato ad alcun settore."), (non_associate + 1)), _TL("Attenzione"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
        }
        public bool OnPrev() {
            // From the first tab, or with no tabs (index -1), the wizard is allowed to go back.
            if (tabSirSett.SelectedIndex > 0) {
                tabSirSett.SelectedIndex--;
                return false;
            } else {
                return true;
            }
        }

        private void LoadTabPage(TabPage tp, int ns) {
            CheckedListBox chkl = new CheckedListBox();
            chkl.Dock = DockStyle.Fill;
            // The Tag holds this sector's sub-key prefix, so the shared ItemCheck handler only
            // appends the siren index: sector 2, siren 3 gives "s2_k3".
            chkl.Tag = "s" + ns + "_k";
            int num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSireneRadio));
            for (int i = 0; i < num; i++) {
                string key = "s" + ns + "_k" + i;
                // Only the exact value "1" counts as assigned; any other stored value leaves the
                // item unticked.
                bool chk = (frmWix.GetSubValue(WixardMain.ValuesKey.SirenaRadioSettori, key) == "1");
                chkl.Items.Add(new CmbItem(i, _TL("Sirena radio") + " " + (i + 1).ToString()), chk);
            }
            chkl.ItemCheck += chkl_ItemCheck;
            tp.Controls.Add(chkl);
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes, so the new state comes from e.NewValue;
        /// the item's stored index, not its list position, completes the sub-key.
        /// </summary>
        private void chkl_ItemCheck(object sender, ItemCheckEventArgs e) {
            CheckedListBox clb = (CheckedListBox)sender;
            int index = e.Index;
            int k = (int)((CmbItem)clb.Items[index]).chiave;
            string sub_key = clb.Tag.ToString() + k;
            if (e.NewValue == CheckState.Checked) {
                frmWix.SetSubValue(WixardMain.ValuesKey.SirenaRadioSettori, sub_key, "1");
            } else {
                frmWix.SetSubValue(WixardMain.ValuesKey.SirenaRadioSettori, sub_key, "0");
            }
        }

        /// <summary>
        /// Returns true once siren n is ticked in any sector tab; the exclusion key is skipped, and
        /// the empty string CheckValue passes matches no built key.
        /// </summary>
        private bool CheckMultipleSirSett(int n, string exlude_key_zs) {
            int num = tabSirSett.TabPages.Count;
            for (int i = 0; i < num; i++) {
                string key = "s" + i + "_k" + n;
                if (key == exlude_key_zs) {
                    continue;
                } else {
                    if (frmWix.GetSubValue(WixardMain.ValuesKey.SirenaRadioSettori, key) == "1")
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reports the first siren, in index order, that is not ticked in any sector. With no
        /// sector tabs every siren fails, so any siren count above zero stops at index 0.
        /// </summary>
        private bool CheckValue(out int first_non_associata) {
            first_non_associata = -1;
            int num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSireneRadio));
            for (int i = 0; i < num; i++) {
                if(!this.CheckMultipleSirSett(i, "")) {
                    first_non_associata = i;
                    return false;
                }
            }
            return true;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.tabSirSett = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblSireneRadioSett = new System.Windows.Forms.Label();
            this.tabSirSett.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSirSett
            // 
            this.tabSirSett.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSirSett.Controls.Add(this.tabPage1);
            this.tabSirSett.Controls.Add(this.tabPage2);
            this.tabSirSett.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabSirSett.Location = new System.Drawing.Point(3, 124);
            this.tabSirSett.Name = "tabSirSett";
            this.tabSirSett.SelectedIndex = 0;
            this.tabSirSett.Size = new System.Drawing.Size(841, 375);
            this.tabSirSett.TabIndex = 16;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(833, 342);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(833, 342);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblSireneRadioSett
            // 
            this.lblSireneRadioSett.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSireneRadioSett.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblSireneRadioSett.Location = new System.Drawing.Point(0, 0);
            this.lblSireneRadioSett.Name = "lblSireneRadioSett";
            this.lblSireneRadioSett.Size = new System.Drawing.Size(991, 33);
            this.lblSireneRadioSett.TabIndex = 15;
            this.lblSireneRadioSett.Text = "Associa sirene radio ai vari settori";
            // 
            // pageSireneWSettori
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabSirSett);
            this.Controls.Add(this.lblSireneRadioSett);
            this.Name = "pageSireneWSettori";
            this.Size = new System.Drawing.Size(991, 504);
            this.tabSirSett.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
