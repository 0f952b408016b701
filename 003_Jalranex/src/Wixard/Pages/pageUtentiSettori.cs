/*
 * A wizard page that assigns users to sectors, with one tab per sector, each holding a checklist
 * of users. Each choice is stored in the wizard as "1" or "0" under a key of the form
 * "s<sector>_u<user>", read by LoadTabPage and written directly by the ItemCheck handler.
 * SetParams rebuilds the tabs from the stored sector count, replacing the placeholder tabs, and
 * enables both navigation buttons. OnNext and OnPrev move through the tabs first, and return true
 * so the wizard leaves the page only from the last or first tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalvaTix;

namespace Jalranex.Wixard.Pages
{
    public class pageUtentiSettori : UserControl, IWixardCtrl
    {
        WixardMain frmWix;
        Dictionary<WixardMain.ValuesKey, String> ht_value;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblUtentiSett;
        private System.Windows.Forms.TabControl tabUtentiSett;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;

        string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageUtentiSettori ()
        {
            InitializeComponent ();
        }

        public void SetParams (WixardMain frmWix, Dictionary<WixardMain.ValuesKey, String> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // A missing or zero sector count leaves no tabs; unlike the user count, it is not
            // raised to one.
            int num_settori = QConvert.GetIntOrZero (frmWix.GetValue (WixardMain.ValuesKey.NumeroSettori));

            // Removes tabPage1 and tabPage2 set up in InitializeComponent before the real sector
            // tabs are added.
            tabUtentiSett.TabPages.Clear ();
            for (int ns = 0; ns < num_settori; ++ns) {
                string settName = frmWix.GetSubValue (WixardMain.ValuesKey.NumeroSettoriSub, "sett" + ns);
                // A sector with no stored name shows as the translated word plus its 1-based
                // number, e.g. the third sector becomes "Settore 3".
                if (settName == "")
                    settName = _TL ("Settore") + " " + (ns + 1).ToString ();
                string key = "sett" + ns;
                tabUtentiSett.TabPages.Add (key, settName);

                // The tab is fetched by the key it was just added under, so LoadTabPage gets the
                // new page.
                TabPage tabPage = tabUtentiSett.TabPages [key];
                LoadTabPage (tabPage, ns);
            }

            frmWix.SetPrevButtonStatus (true);
            frmWix.SetNextButtonStatus (true);
        }

        public bool OnNext ()
        {
            // Example with three tabs: from index 0, Next selects tab 1 and returns false; from
            // index 2 it returns true. With no tabs SelectedIndex is -1 and Count - 1 is -1, so it
            // returns true.
            if (tabUtentiSett.SelectedIndex < tabUtentiSett.TabPages.Count - 1) {
                tabUtentiSett.SelectedIndex++;
                return false;
            }
            return true;
        }

        public bool OnPrev ()
        {
            // From the first tab, or with no tabs (index -1), returns true so the wizard goes
            // back.
            if (tabUtentiSett.SelectedIndex > 0) {
                tabUtentiSett.SelectedIndex--;
                return false;
            }
            return true;
        }

        private void LoadTabPage (TabPage tp, int ns)
        {
            //chkListBox
            CheckedListBox chkl = new CheckedListBox ();
            chkl.Dock = DockStyle.Fill;
            // The "s<sector>_u" prefix is kept on the list so the ItemCheck handler only has to
            // append the user index to build the store key.
            chkl.Tag = "s" + ns + "_u";

            int num_utenti = QConvert.GetIntOrZero (frmWix.GetValue (WixardMain.ValuesKey.UtentiNum));
            if (num_utenti == 0)
                num_utenti = 1;
            for (int u = 0; u < num_utenti; ++u) {
                string nome_utente = frmWix.GetNomeUtente (u);
                string sub_key = "s" + ns + "_u" + u;
                // Any stored value other than "1", including an empty one, leaves the box
                // unchecked.
                bool val = frmWix.GetSubValue (WixardMain.ValuesKey.UtentiSettori, sub_key) == "1";
                // When nothing is stored yet for the first user in this sector, the box is checked
                // and "1" is written back so the store matches the screen; an explicit "0" is left
                // as it is.
                if (u == 0 && frmWix.GetSubValue (WixardMain.ValuesKey.UtentiSettori, sub_key) == "") {
                    val = true;//di default seleziono l'utente1
                    frmWix.SetSubValue (WixardMain.ValuesKey.UtentiSettori, sub_key, "1");
                }
                // The item carries the user index as chiave, which the handler reads back to build
                // the key.
                chkl.Items.Add (new CoreLib.Class.Utils.CmbItem (u, nome_utente), val);
                chkl.ItemCheck += new ItemCheckEventHandler (chkl_ItemCheck);
                tp.Controls.Add (chkl);
            }
        }

        /// <summary>
        /// ItemCheck is raised before the box changes state, so the new state comes from e.NewValue
        /// rather than from the list. Example: a list tagged "s2_u" and user 1 give the key
        /// "s2_u1", which is set to "1" when checked and "0" when unchecked.
        /// </summary>
        private void chkl_ItemCheck (object sender, ItemCheckEventArgs e)
        {
            CheckedListBox chkl = (CheckedListBox) sender;
            int index = e.Index;
            int user = (int) ((CoreLib.Class.Utils.CmbItem) (chkl.Items [index])).chiave;

            string key = chkl.Tag.ToString () + user;

            if (e.NewValue == CheckState.Checked) {
                frmWix.SetSubValue (WixardMain.ValuesKey.UtentiSettori, key, "1");
            } else {
                frmWix.SetSubValue (WixardMain.ValuesKey.UtentiSettori, key, "0");
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            this.lblUtentiSett = new System.Windows.Forms.Label ();
            this.tabUtentiSett = new System.Windows.Forms.TabControl ();
            this.tabPage1 = new System.Windows.Forms.TabPage ();
            this.tabPage2 = new System.Windows.Forms.TabPage ();
            this.tabUtentiSett.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // lblUtentiSett
            // 
            this.lblUtentiSett.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUtentiSett.Font = new System.Drawing.Font ("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblUtentiSett.Location = new System.Drawing.Point (0, 0);
            this.lblUtentiSett.Name = "lblUtentiSett";
            this.lblUtentiSett.Size = new System.Drawing.Size (840, 33);
            this.lblUtentiSett.TabIndex = 8;
            this.lblUtentiSett.Text = "Associa gli utenti ai settori";
            // 
            // tabUtentiSett
            // 
            this.tabUtentiSett.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabUtentiSett.Controls.Add (this.tabPage1);
            this.tabUtentiSett.Controls.Add (this.tabPage2);
            this.tabUtentiSett.Font = new System.Drawing.Font ("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.tabUtentiSett.Location = new System.Drawing.Point (8, 80);
            this.tabUtentiSett.Name = "tabUtentiSett";
            this.tabUtentiSett.SelectedIndex = 0;
            this.tabUtentiSett.Size = new System.Drawing.Size (832, 434);
            this.tabUtentiSett.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point (4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding (3);
            this.tabPage1.Size = new System.Drawing.Size (824, 401);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point (4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding (3);
            this.tabPage2.Size = new System.Drawing.Size (824, 401);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pageUtentiSettori
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add (this.tabUtentiSett);
            this.Controls.Add (this.lblUtentiSett);
            this.Name = "pageUtentiSettori";
            this.Size = new System.Drawing.Size (840, 516);
            this.tabUtentiSett.ResumeLayout (false);
            this.ResumeLayout (false);

        }

        #endregion


    }
}
