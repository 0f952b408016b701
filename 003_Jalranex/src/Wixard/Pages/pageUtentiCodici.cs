/*
 * A wizard page where a six-digit keypad code is entered for each user, with the Next button
 * blocked until the codes are valid. SetParams fills one grid row per user from the wizard's
 * stored values, keyed "code_" plus the user index, and then validates without showing a message.
 * Edits reach the wizard's store by two paths: the text box hooked during editing writes as soon
 * as six characters are typed, and the cell-value-changed handler normalises the committed value
 * and writes it again. Both paths end in CheckValori, which enables or disables Next and uses
 * supress_warning to avoid repeating the same warning box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaTix;

namespace Jalranex.Wixard.Pages
{
    public class pageUtentiCodici : UserControl, IWixardCtrl
    {
        /// <summary>
        /// Wizard host that holds the stored values and the Prev/Next buttons; it is only set by
        /// SetParams, so CheckValori does nothing before that call.
        /// </summary>
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;
        private IContainer components;
        private Label lblUtentiCode;
        private DataGridView dgUser;
        private DataGridViewTextBoxColumn dgc_uid;
        private DataGridViewTextBoxColumn dgc_username;
        private DataGridViewTextBoxColumn dgc_code;
        /// <summary>
        /// Set after a failed check so that later failures do not show the message box again;
        /// cleared by a passing check and whenever six characters are typed in a code cell.
        /// </summary>
        private bool supress_warning;

        private string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageUtentiCodici ()
        {
            InitializeComponent ();
        }

        public void SetParams (WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // A missing or non-numeric user count reads as zero and is treated as one user, the
            // same rule CheckValori and the sector page apply.
            int num_utenti = QConvert.GetIntOrZero(frmWix.GetValue (WixardMain.ValuesKey.UtentiNum));
            if (num_utenti == 0)
                num_utenti = 1;
            for (int n_utente = 0; n_utente < num_utenti; ++n_utente) {
                string sub_key = "code_" + n_utente;
                AddRow (n_utente, sub_key);
            }

            // Attached only after the rows are filled, so loading stored codes into the cells does
            // not run the normalise-and-store handler.
            dgUser.CellValueChanged += new DataGridViewCellEventHandler (dgUser_CellValueChanged);
            // Validates silently so the page can open with Next disabled and no message box.
            CheckValori (false);
        }


        /// <summary>
        /// Always lets the wizard advance; the gate is the Next button state kept by CheckValori.
        /// </summary>
        public bool OnNext ()
        {
            return true;
        }

        public bool OnPrev ()
        {
            return true;
        }

        /// <summary>
        /// The hidden column keeps the user index, and the code cell's Tag keeps sub_key so the
        /// edit handlers can find the stored entry from the cell alone.
        /// </summary>
        private void AddRow (int n_utente, string sub_key)
        {
            int n = dgUser.Rows.Add ();
            dgUser [dgc_uid.Index, n].Value = n_utente;
            dgUser [dgc_username.Index, n].Value = frmWix.GetNomeUtente (n_utente);
            string codice = frmWix.GetSubValue(WixardMain.ValuesKey.UtentiCodici, sub_key);
            dgUser [dgc_code.Index, n].Tag = sub_key;
            dgUser [dgc_code.Index, n].Value = codice;
        }

        /// <summary>
        /// Example: committing "42" gives 42 and stores "000042"; an empty, non-numeric or all-zero
        /// entry gives 0 and stores "". If writing the padded text back raises this event again,
        /// that text pads to itself, so the second pass changes nothing.
        /// </summary>
        void dgUser_CellValueChanged (object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgc_code.Index) {
                string val_str = "";
                if (dgUser [e.ColumnIndex, e.RowIndex].Value != null)
                    val_str = dgUser [e.ColumnIndex, e.RowIndex].Value.ToString ();
                int val = QConvert.GetIntOrZero (val_str);
                if (val == 0)
                    val_str = "";
                else {
                    val_str = val_str.PadLeft (6, '0');
                }
                dgUser [e.ColumnIndex, e.RowIndex].Value = val_str;
                string sub_key = dgUser [e.ColumnIndex, e.RowIndex].Tag.ToString ();
                frmWix.SetSubValue (WixardMain.ValuesKey.UtentiCodici, sub_key, val_str);
            }
            // Runs for a change in any column, not just the code column, with the warning allowed.
            CheckValori (true);
        }

        /// <summary>
        /// Reads the stored values rather than the grid cells. With one user it only requires
        /// code_0 to be nonzero; with several it compares each pair i&lt;j and fails on a zero, on
        /// equal codes, or on codes that differ by one. Example: 123456 with 123457 fails, 123456
        /// with 123458 passes. The first failing pair disables Next and returns.
        /// </summary>
        private void CheckValori (bool show_err)
        {
            if (frmWix != null) {
                int num_utenti = QConvert.GetIntOrZero (frmWix.GetValue (WixardMain.ValuesKey.UtentiNum));
                if (num_utenti == 0)
                    num_utenti = 1;
                if (num_utenti == 1) {
                    string sub_key = "code_0";
                    if (QConvert.GetIntOrZero (frmWix.GetSubValue (WixardMain.ValuesKey.UtentiCodici, sub_key)) == 0) {
                        // The box appears only when show_err is true and no warning has been shown
                        // since the last pass or six-character entry.
                        if (!supress_warning & show_err)
                            MessageBox.Show (_TL ("I codici devono essere tutti diversi tra loro e non possono essere consecutivi o vuoti"), _TL ("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        frmWix.SetNextButtonStatus (false);
                        supress_warning = true;
                        return;
                    }
                } else {

                    for (int i = 0; i < num_utenti; ++i) {
                        for (int j = i + 1; j < num_utenti; j++) {
                            string sub_key_i = "code_" + i;
                            string sub_key_j = "code_" + j;
                            int cod_i = QConvert.GetIntOrZero (frmWix.GetSubValue (WixardMain.ValuesKey.UtentiCodici, sub_key_i));
                            int cod_j = QConvert.GetIntOrZero (frmWix.GetSubValue (WixardMain.ValuesKey.UtentiCodici, sub_key_j));
                            if (cod_i == 0 || cod_j == 0 || cod_i == cod_j || cod_j == cod_i + 1 || cod_i == cod_j + 1) {
                                if (!supress_warning & show_err)
                                    MessageBox.Show (_TL ("I codici devono essere tutti diversi tra loro e non possono essere consecutivi o vuoti"), _TL ("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                frmWix.SetNextButtonStatus (false);
                                supress_warning = true;
                                return;
                            }
                        }
                    }
                }
                // Reached only after every check has passed.
                supress_warning = false;
                frmWix.SetNextButtonStatus (true);
            }
        }

        /// <summary>
        /// The grid reuses its editing control across cells, so the handlers are removed first;
        /// without this each edit would add another subscription, and the digit filter would stay
        /// on when editing other columns.
        /// </summary>
        void dgUser_EditingControlShowing (object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler (DgTextColumn_AcceptOnlyDigit);
            e.Control.TextChanged -= new EventHandler (tb_TextChanged);

            if (dgUser.CurrentCell.ColumnIndex == dgc_code.Index) {
                TextBox tb = e.Control as TextBox;
                if (tb != null) {
                    tb.KeyPress += new KeyPressEventHandler (DgTextColumn_AcceptOnlyDigit);
                    tb.TextChanged += new EventHandler (tb_TextChanged);
                }
            }
        }

        /// <summary>
        /// Runs on each keystroke while the cell is being edited. At six characters, the grid's
        /// input limit, it stores the raw text before the cell commits, so Next can be enabled
        /// without leaving the cell. Clearing supress_warning lets a newly completed but invalid
        /// code show the warning again.
        /// </summary>
        void tb_TextChanged (object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (tb != null) {
                if (tb.Text.Length == 6) {
                    string sub_key = dgUser [dgUser.CurrentCell.ColumnIndex, dgUser.CurrentCell.RowIndex].Tag.ToString ();
                    frmWix.SetSubValue (WixardMain.ValuesKey.UtentiCodici, sub_key, tb.Text);
                    supress_warning = false;
                    CheckValori (true);
                }
            }
        }

        /// <summary>
        /// Drops any key that is neither a digit nor a control character, so Backspace and similar
        /// keys still work.
        /// </summary>
        private void DgTextColumn_AcceptOnlyDigit (object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl (e.KeyChar) && !Char.IsDigit (e.KeyChar)) {
                e.Handled = true;
            }
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle ();
            this.lblUtentiCode = new System.Windows.Forms.Label ();
            this.dgUser = new System.Windows.Forms.DataGridView ();
            this.dgc_uid = new System.Windows.Forms.DataGridViewTextBoxColumn ();
            this.dgc_username = new System.Windows.Forms.DataGridViewTextBoxColumn ();
            this.dgc_code = new System.Windows.Forms.DataGridViewTextBoxColumn ();
            ((System.ComponentModel.ISupportInitialize) (this.dgUser)).BeginInit ();
            this.SuspendLayout ();
            // 
            // lblUtentiCode
            // 
            this.lblUtentiCode.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUtentiCode.Font = new System.Drawing.Font ("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblUtentiCode.Location = new System.Drawing.Point (3, 0);
            this.lblUtentiCode.Name = "lblUtentiCode";
            this.lblUtentiCode.Size = new System.Drawing.Size (695, 68);
            this.lblUtentiCode.TabIndex = 3;
            this.lblUtentiCode.Text = "Inserisci il codice utente che deve essere digitato in tastiera per gestire l’imp" +
    "ianto (codice di 6 cifre es. 123456)";
            // 
            // dgUser
            // 
            this.dgUser.AllowUserToAddRows = false;
            this.dgUser.AllowUserToDeleteRows = false;
            this.dgUser.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgUser.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUser.Columns.AddRange (new System.Windows.Forms.DataGridViewColumn [] {
            this.dgc_uid,
            this.dgc_username,
            this.dgc_code});
            this.dgUser.Location = new System.Drawing.Point (3, 71);
            this.dgUser.Name = "dgUser";
            this.dgUser.RowHeadersWidth = 10;
            this.dgUser.Size = new System.Drawing.Size (692, 329);
            this.dgUser.TabIndex = 4;
            // The only grid event wired here; CellValueChanged is attached in SetParams.
            this.dgUser.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler (this.dgUser_EditingControlShowing);
            // 
            // dgc_uid
            // 
            this.dgc_uid.HeaderText = "Idx";
            this.dgc_uid.Name = "dgc_uid";
            // Hidden column carrying the user index written by AddRow.
            this.dgc_uid.Visible = false;
            // 
            // dgc_username
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb (224, 224, 224);
            this.dgc_username.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgc_username.FillWeight = 50F;
            this.dgc_username.HeaderText = "Utente";
            this.dgc_username.Name = "dgc_username";
            this.dgc_username.ReadOnly = true;
            // 
            // dgc_code
            // 
            this.dgc_code.HeaderText = "Codice";
            // Caps typing at six characters, the length tb_TextChanged waits for.
            this.dgc_code.MaxInputLength = 6;
            this.dgc_code.Name = "dgc_code";
            // 
            // pageUtentiCodici
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add (this.dgUser);
            this.Controls.Add (this.lblUtentiCode);
            this.Name = "pageUtentiCodici";
            this.Size = new System.Drawing.Size (698, 407);
            ((System.ComponentModel.ISupportInitialize) (this.dgUser)).EndInit ();
            this.ResumeLayout (false);

        }

        #endregion
    }
}
