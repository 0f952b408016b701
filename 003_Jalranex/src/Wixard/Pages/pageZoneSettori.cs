/*
 * Lets the user link alarm zones to sectors as one wizard page, with one tab per sector, each
 * holding a checklist of the enabled zones. SetParams must run first: it stores the wizard form
 * and builds the tabs, and every later method reads and writes zone-sector flags through that
 * form. Ticking or unticking an item stores "1" or "0" under a key "s{sector}_z{zone}", so the
 * page itself keeps no selection state. OnNext and OnPrev move through the tabs before leaving the
 * page, and OnNext lets the wizard continue only once every enabled zone is ticked in some sector.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static CoreLib.Class.Utils;
using CalvaTix;
using Jalranex.Wixard;

#endregion

namespace Jalranex.Wixard.Pages
{
    public class pageZoneSettori : UserControl, IWixardCtrl
    {
        /// <summary>
        /// Stays null until SetParams runs, and almost every other method dereferences it.
        /// </summary>
        private WixardMain frmWix = null;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private IContainer components = null;
        private Label lblZoneSett;
        private Label lblZoneSettSub;
        private TabControl tabZoneSett;
        private TabPage tabPage1;
        private TabPage tabPage2;

        #region Init

        private string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageZoneSettori()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // A missing or non-numeric sector count becomes 0, which leaves no tabs at all.
            int ns = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSettori));
            // Removes the two designer tab pages, so only the sector tabs built below remain.
            tabZoneSett.TabPages.Clear();
            for (int idx_ns = 0; idx_ns < ns; idx_ns++)
            {
                string name_settore = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroSettoriSub,
                                                         "sett" + idx_ns);
                // An unnamed sector gets a one-based label, so the first sector with no name is
                // shown as "Settore 1".
                if (name_settore == "") name_settore = _TL("Settore") + " " + (idx_ns + 1);

                string key_tp = "sett" + idx_ns;

                tabZoneSett.TabPages.Add(key_tp, name_settore);
                TabPage tp = tabZoneSett.TabPages[key_tp];

                LoadTabPage(tp, idx_ns);
            }

            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext()
        {
            // Next moves to the following sector tab and keeps the wizard on this page until the
            // last tab is showing.
            if (tabZoneSett.SelectedIndex < (tabZoneSett.TabPages.Count - 1))
            {
                tabZoneSett.SelectedIndex++;
                return false;
            }
            else
            {
                int first_non_associata;
                // Validation runs only from the last tab. If any zone is unassigned, the wizard
                // stays here and the user is told which zone it is.
                bool check = CheckValue(out first_non_associata);
                if (!check)
                {
                    // Zona non associata 

                    string name_zone = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneName, "name_" + first_non_associata);
                    // Falls back to the expansion and terminal label, the same naming LoadTabPage
                    // uses.
                    if (name_zone == "")
                    {
                        int cent = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "per_" + first_non_associata));
                        int morset = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "mors_" + first_non_associata));

                        name_zone = frmWix.GetNomeEspansione(cent) + " - " + frmWix.GetStringaMorsetto(cent, morset);
                    }

                    MessageBox.Show(String.Format(_TL("La zona {0} non è associata ad alcun settore."), name_zone), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                else
                    return true;
            }
        }

        public bool OnPrev()
        {
            // Mirrors OnNext: Back steps to the previous tab, and only leaves the page from the
            // first one.
            if (tabZoneSett.SelectedIndex > 0)
            {
                tabZoneSett.SelectedIndex--;
                return false;
            }
            else
                return true;
        }

        private void LoadTabPage(TabPage tp, int ns)
        {
            CheckedListBox chkl = new CheckedListBox();
            chkl.Dock = DockStyle.Fill;
            // The tag is the key prefix. The ItemCheck handler appends the zone index to it, so
            // sector 3 and zone 5 give "s3_z5", the same key read below.
            chkl.Tag = "s" + ns + "_z";

            int idx_zona_abilitata = 0;
            Dictionary<int, bool> ht_zone_abilitate = frmWix.GetZoneAbilitate();
            foreach (int idx_zona in ht_zone_abilitate.Keys)
            {
                bool is_abilitata = ht_zone_abilitate[idx_zona];
                if (is_abilitata)
                {
                    // Counts only enabled zones for display, so if zones 0 and 1 are disabled and
                    // zone 2 is enabled, zone 2 is labelled "(Zona 1)".
                    ++idx_zona_abilitata;

                    int cent = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "per_" + idx_zona));
                    int morset = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "mors_" + idx_zona));

                    string name_zone = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneName, "name_" + idx_zona);
                    if (name_zone == "")
                        name_zone = frmWix.GetNomeEspansione(cent) + " - " + frmWix.GetStringaMorsetto(cent, morset);
                    name_zone += " (" + _TL("Zona") + " " + idx_zona_abilitata + ")";
                    string key_zs = "s" + ns + "_z" + idx_zona;
                    bool check = (frmWix.GetSubValue(WixardMain.ValuesKey.ZoneSettori, key_zs) == "1");

                    chkl.Items.Add(new CmbItem(idx_zona, name_zone), check);
                }
            }
            // Attached after the items are added with their stored state, so filling the list does
            // not run the handler.
            chkl.ItemCheck += new ItemCheckEventHandler(chkl_ItemCheck);

            tp.Controls.Add(chkl);
        }

        #endregion

        private void chkl_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox cb = (CheckedListBox)sender;

            int n_item = e.Index;
            // Each item holds its zone index, so the key stays correct whatever the item's
            // position in the list.
            int n_zona = (int)((CmbItem)cb.Items[n_item]).chiave;
            string key_zs = cb.Tag.ToString() + n_zona;
            // ItemCheck fires before the check state changes, so the new state comes from
            // e.NewValue and not from the item.
            if (e.NewValue == CheckState.Checked)
            {
                // Zona associata

                frmWix.SetSubValue(WixardMain.ValuesKey.ZoneSettori, key_zs, "1");

                // Warns only when the zone is already stored as "1" under another sector's key.
                // The value is saved either way.
                if (CheckMultipleZoneSett(n_zona, key_zs))
                {
                    MessageBox.Show(_TL("Attenzione, questa zone è associata a più settori. Andrà in allarme solo se tutti i settori sono accesi"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
                // Zona disassociata
                frmWix.SetSubValue(WixardMain.ValuesKey.ZoneSettori, key_zs, "0");
            
        }

        /// <summary>
        /// Returns true when any sector other than the excluded key has the zone stored as "1". An
        /// empty exclude key makes it a plain "assigned to at least one sector" test.
        /// </summary>
        private bool CheckMultipleZoneSett(int n_zona, string exlude_key_zs)
        {
            int num_sett = tabZoneSett.TabPages.Count;
            for (int idx_ns = 0; idx_ns < num_sett; idx_ns++)
            {
                string key_zs = "s" + idx_ns + "_z" + n_zona;
                // Sectors are taken from the tab count, so only keys for the tabs built in
                // SetParams are checked.
                if (key_zs != exlude_key_zs)
                {
                    string val = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneSettori, key_zs);
                    if (val == "1")
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Stops at the first enabled zone with no sector and reports its index. The index stays -1
        /// when every enabled zone is assigned.
        /// </summary>
        private bool CheckValue(out int first_zona_non_associata)
        {
            first_zona_non_associata = -1;

            Dictionary<int, bool> ht_zone_abilitate = frmWix.GetZoneAbilitate();
            foreach (int idx_zona in ht_zone_abilitate.Keys)
            {
                bool is_abilitata = ht_zone_abilitate[idx_zona];
                if (is_abilitata)
                {
                    if (!CheckMultipleZoneSett(idx_zona, ""))
                    {
                        first_zona_non_associata = idx_zona;
                        return false;
                    }
                }
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// SetParams clears both tab pages created here before it adds the sector tabs.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblZoneSett = new System.Windows.Forms.Label();
            this.lblZoneSettSub = new System.Windows.Forms.Label();
            this.tabZoneSett = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabZoneSett.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblZoneSett
            // 
            this.lblZoneSett.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblZoneSett.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoneSett.Location = new System.Drawing.Point(0, 0);
            this.lblZoneSett.Name = "lblZoneSett";
            this.lblZoneSett.Size = new System.Drawing.Size(636, 33);
            this.lblZoneSett.TabIndex = 7;
            this.lblZoneSett.Text = "Associa le zone ai vari settori";
            // 
            // lblZoneSettSub
            // 
            this.lblZoneSettSub.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblZoneSettSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoneSettSub.Location = new System.Drawing.Point(0, 33);
            this.lblZoneSettSub.Name = "lblZoneSettSub";
            this.lblZoneSettSub.Size = new System.Drawing.Size(636, 53);
            this.lblZoneSettSub.TabIndex = 8;
            this.lblZoneSettSub.Text = "ti ricordiamo che le zone associate a più settori sono considerate zone comuni e daranno l’allarme solo se saranno accesi tutti i settori a cui sono associate.";
            // 
            // tabZoneSett
            // 
            this.tabZoneSett.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabZoneSett.Controls.Add(this.tabPage1);
            this.tabZoneSett.Controls.Add(this.tabPage2);
            this.tabZoneSett.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabZoneSett.Location = new System.Drawing.Point(5, 115);
            this.tabZoneSett.Name = "tabZoneSett";
            this.tabZoneSett.SelectedIndex = 0;
            this.tabZoneSett.Size = new System.Drawing.Size(628, 381);
            this.tabZoneSett.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(620, 348);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(620, 348);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pageZoneSettori
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabZoneSett);
            this.Controls.Add(this.lblZoneSettSub);
            this.Controls.Add(this.lblZoneSett);
            this.Name = "pageZoneSettori";
            this.Size = new System.Drawing.Size(636, 499);
            this.tabZoneSett.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
