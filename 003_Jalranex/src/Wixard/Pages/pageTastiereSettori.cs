/*
 * Lets the user assign keypads to sectors on a wizard page, with one tab per sector and a
 * checklist of keypads in each. SetParams must run first, as it stores the WixardMain reference
 * and builds the tabs from the sector count and names kept there. Ticks go straight to WixardMain
 * under TastiereSettori with sub-key "s{sector}_k{keypad}". OnNext refuses to leave until each
 * numbered keypad belongs to some sector.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaTix;
using static CoreLib.Class.Utils;

namespace Jalranex.Wixard.Pages {
    public class pageTastiereSettori : UserControl, IWixardCtrl {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;
        private IContainer components;
        private TabControl tabTastSett;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label lblTastSett;

        string _TL(string s) {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }
        public pageTastiereSettori() {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value) {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            int num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSettori));
            // Drops the designer placeholder tabs and any tabs from an earlier call, so
            // re-entering the page does not duplicate them.
            tabTastSett.TabPages.Clear();
            for (int i = 0; i < num; i++) {
                string label = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroSettoriSub, "sett" + i);
                // An unnamed sector gets a translated default, e.g. index 1 becomes "Settore 2".
                if (label == "")
                    label = _TL("Settore") + " " + (i + 1).ToString();
                string key = "sett" + i;
                tabTastSett.TabPages.Add(key, label);
                TabPage tabPage = tabTastSett.TabPages[key];
                LoadTabPage(tabPage, i);
            }
            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext() {
            // Next only advances one tab and keeps the wizard here until the last sector tab,
            // where the assignments are validated.
            if (tabTastSett.SelectedIndex < tabTastSett.TabPages.Count - 1) {
                tabTastSett.SelectedIndex++;
                return false;
            } else {
                int non_associate;
                if (!CheckValue(out non_associate)) {
                    MessageBox.Show(string.Format(_TL("La tastiera {0} non è associato ad alcun settore."), (non_associate + 1)), _TL("Attenzione"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
        }
        public bool OnPrev() {
            // From the first tab, or with no tabs (index -1), the wizard may go back.
            if (tabTastSett.SelectedIndex > 0) {
                tabTastSett.SelectedIndex--;
                return false;
            } else {
                return true;
            }
        }

        private void LoadTabPage(TabPage tp, int ns) {
            CheckedListBox chkl = new CheckedListBox();
            chkl.Dock = DockStyle.Fill;
            // The Tag holds this sector's sub-key prefix, so the shared handler only appends the
            // keypad index: sector 0, keypad 2 gives "s0_k2".
            chkl.Tag = "s" + ns + "_k";
            int num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroTastiere));
            for (int i = 0; i < num; i++) {
                string key = "s" + ns + "_k" + i;
                bool chk = (frmWix.GetSubValue(WixardMain.ValuesKey.TastiereSettori, key) == "1");
                chkl.Items.Add(new CmbItem(i, _TL("Tastiera") + " " + (i+1).ToString()), chk);                
            }
            // For the model flags tested here, a central keypad is added with the fixed index 7,
            // so its sub-key is "s{sector}_k7". For example, with three keypads the items carry
            // indexes 0, 1, 2 and 7.
            if ((frmWix.isRaptorRK125) || (frmWix.isRaptorRT125) || (frmWix.isRaptorRKLC125) || (frmWix.isEsprit)) {
                string key = "s" + ns + "_k7";
                bool chk = (frmWix.GetSubValue(WixardMain.ValuesKey.TastiereSettori, key) == "1");
                chkl.Items.Add(new CmbItem(7, _TL("Tastiera centrale")), chk);
            }
            // The handler is attached after the items are filled, so loading the stored state does
            // not pass through it.
            chkl.ItemCheck += chkl_ItemCheck;
            tp.Controls.Add(chkl);
        }

        private void chkl_ItemCheck(object sender, ItemCheckEventArgs e) {
            CheckedListBox clb = (CheckedListBox)sender;
            int index = e.Index;
            // ItemCheck fires before the state changes, so e.NewValue gives the new state; the
            // item's stored index (7 for the central keypad) completes the sub-key, not its list
            // position.
            int k = (int)((CmbItem)clb.Items[index]).chiave;
            string sub_key = clb.Tag.ToString() + k;            
            if (e.NewValue == CheckState.Checked) {
                frmWix.SetSubValue(WixardMain.ValuesKey.TastiereSettori, sub_key, "1");
            } else {
                frmWix.SetSubValue(WixardMain.ValuesKey.TastiereSettori, sub_key, "0");
            }
        }


        /// <summary>
        /// Returns true once keypad n is ticked in any sector tab; the empty exclusion key
        /// CheckValue passes matches no built key.
        /// </summary>
        private bool CheckMultipleKeybSett(int n, string exlude_key_zs) {
            int num = tabTastSett.TabPages.Count;
            for (int i = 0; i < num; i++) {
                string key = "s" + i + "_k" + n;
                if (key == exlude_key_zs) {
                    continue;
                } else {
                    if (frmWix.GetSubValue(WixardMain.ValuesKey.TastiereSettori, key) == "1")
                        return true;
                }
            }
            return false;
        }

        private bool CheckValue(out int first_non_associata) {
            first_non_associata = -1;
            // The loop covers only indexes below NumeroTastiere, so the central keypad item is not
            // part of this check when there are seven or fewer keypads.
            int num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroTastiere));
            for (int i = 0; i < num; i++) {
                if (!this.CheckMultipleKeybSett(i, "")) {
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
            this.tabTastSett = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblTastSett = new System.Windows.Forms.Label();
            this.tabTastSett.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabTastSett
            // 
            this.tabTastSett.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabTastSett.Controls.Add(this.tabPage1);
            this.tabTastSett.Controls.Add(this.tabPage2);
            this.tabTastSett.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabTastSett.Location = new System.Drawing.Point(3, 118);
            this.tabTastSett.Name = "tabTastSett";
            this.tabTastSett.SelectedIndex = 0;
            this.tabTastSett.Size = new System.Drawing.Size(841, 375);
            this.tabTastSett.TabIndex = 14;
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
            this.tabPage2.Size = new System.Drawing.Size(762, 348);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblTastSett
            // 
            this.lblTastSett.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTastSett.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblTastSett.Location = new System.Drawing.Point(0, 0);
            this.lblTastSett.Name = "lblTastSett";
            this.lblTastSett.Size = new System.Drawing.Size(847, 33);
            this.lblTastSett.TabIndex = 13;
            this.lblTastSett.Text = "Associa tastiere ai vari settori";
            // 
            // pageTastiereSettori
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabTastSett);
            this.Controls.Add(this.lblTastSett);
            this.Name = "pageTastiereSettori";
            this.Size = new System.Drawing.Size(847, 496);
            this.tabTastSett.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
