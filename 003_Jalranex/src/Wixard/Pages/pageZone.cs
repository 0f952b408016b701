/*
 * Builds a grid of every input terminal the chosen devices provide and lets the user mark which
 * ones are used as zones. SetParams walks the devices in a fixed order, adding one row per
 * terminal through AddZona, which also writes the row's device id, device number and terminal
 * under that row's index into the host store. Checking a box writes "1" or "0" under the row's
 * enable key, and AggiornaLabelZoneUsate renumbers used rows and compares their count against the
 * model's capacity, undoing the change that goes over it.
 */
using CalvaTix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    public class pageZone : UserControl, IWixardCtrl
    {
        /// <summary>
        /// Negative ids for the built-in devices, passed to the same host lookups that also take
        /// expansion keys read from the store.
        /// </summary>
        const int k_periferica_ctr8 = -1;
        const int k_periferica_keyboard = -2;
        const int k_periferica_ctr8_stampa = -3;

        WixardMain frmWix;
        Dictionary<WixardMain.ValuesKey, String> ht_value;

        private System.ComponentModel.IContainer components = null;
        private Label lblZone;
        private DataGridView dgZone;
        private Label lblZoneUsate;
        private DataGridViewTextBoxColumn dgc_idx;
        private DataGridViewTextBoxColumn dgc_periferica;
        private DataGridViewTextBoxColumn dgc_nzona;
        private DataGridViewTextBoxColumn dgc_morsetto;
        private DataGridViewCheckBoxColumn dgc_enable;

        string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public pageZone()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, String> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // Running row index; rows are added in order printer terminals, built-in board, each
            // box from the previous page, then each expansion, so indices depend on that order.
            int idx_zona = 0;
            if (frmWix.isRaptor || frmWix.isEsprit)
            {
                int[] mors_print = frmWix.GetMorsettiAbilitati(k_periferica_ctr8_stampa); //StampeX
                for (int i = 0; i < mors_print.Length; i++)
                    AddZona(idx_zona++, k_periferica_ctr8_stampa, 0, mors_print[i]);
            }

            // For RaptorLC only the printer terminals, if any, are listed.
            if (!frmWix.isRaptorLC)
            {
                int[] mors_ctr8 = frmWix.GetMorsettiAbilitati(k_periferica_ctr8); //CTR8
                for (int i = 0; i < mors_ctr8.Length; i++)
                    AddZona(idx_zona++, k_periferica_ctr8, 0, mors_ctr8[i]);

                int n_keyb = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroTastiere));
                for (int i = 0; i < n_keyb; i++)
                {
                    int chiave_h = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.NumeroTastiereSub, "keyb" + i));
                    // The same terminal list is fetched for every box, so each contributes
                    // identical terminals, told apart by its 1-based number.
                    int[] mors_keyb = frmWix.GetMorsettiAbilitati(k_periferica_keyboard); //Tastiera
                    for (int j = 0; j < mors_keyb.Length; j++)
                        AddZona(idx_zona++, k_periferica_keyboard, (i + 1), mors_keyb[j]);
                }

                int n_espx = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroEspansioni));
                for (int i = 0; i < n_espx; i++)
                {
                    int chiave_h = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.NumeroEspansioniSub, "esp" + i));
                    // The stored expansion key doubles as the device id passed to AddZona.
                    int[] mors_espx = frmWix.GetMorsettiAbilitati(chiave_h);
                    for (int j = 0; j < mors_espx.Length; j++)
                        AddZona(idx_zona++, chiave_h, (i + 1), mors_espx[j]);
                }
            }

            string key = "max_idx";
            // max_idx records how many rows were indexed, from 0 to max_idx minus 1.
            frmWix.SetSubValue(WixardMain.ValuesKey.ZoneEnable, key, idx_zona.ToString());
            AggiornaLabelZoneUsate();


            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);

        }

        public bool OnNext()
        {
            return true;
        }
        public bool OnPrev()
        {
            return true;
        }

        public bool AggiornaLabelZoneUsate()
        {
            // The checks run in sequence and the last true one wins: for example, a host flagged
            // both isRaptor and isEsprit ends at 64, not 125.
            int zone_disponibili = 16;
            if (frmWix.isXtream640)
                zone_disponibili = 640;
            if (frmWix.isXtream64 || frmWix.isCapture64)
                zone_disponibili = 64;
            if (frmWix.isXtream32 || frmWix.isCapture32)
                zone_disponibili = 32;
            if (frmWix.isCapture128)
                zone_disponibili = 128;
            if (frmWix.isCapture64)
                zone_disponibili = 64;
            if (frmWix.isCapture32)
                zone_disponibili = 32;
            if (frmWix.isCapture16)
                zone_disponibili = 16;
            if (frmWix.isCapture8)
                zone_disponibili = 8;
            if (frmWix.isXtream6)
                zone_disponibili = 10;
            if (frmWix.isRaptor)
                zone_disponibili = 125;
            if(frmWix.isEsprit)
                zone_disponibili = 64;

            int zone_usate = 0;
            // Logical numbers run only over checked rows: with rows 0 and 2 checked, they read 001
            // and 002 after the translated word, and row 1 is blanked.
            for (int i = 0; i < dgZone.Rows.Count; i++)
            {
                if ((bool)dgZone[dgc_enable.Index, i].Value)
                {
                    zone_usate++;
                    dgZone[dgc_nzona.Index, i].Value = _TL("Zona") + " " + zone_usate.ToString("000");
                }
                else
                    dgZone[dgc_nzona.Index, i].Value = "";
            }

            lblZoneUsate.Text = String.Format(_TL("ZONE DISPONIBILI {0} - ZONE USATE {1}"), zone_disponibili , zone_usate);

            // True while the checked count does not exceed the capacity; the caller uses false to
            // undo the last check.
            return zone_usate <= zone_disponibili;

        }

        /// <summary>
        /// Fills one row and mirrors it into ZoneInfo; a stored enable value other than "1",
        /// including none at all, leaves the box unchecked.
        /// </summary>
        public void AddZona(int idx_zona, int id_per, int n_per, int n_morsetto) //n_per 0=ctr8, 1=keyb1, 2=keyb2, 3=keyb3, 4=keyb4
        {
            int r = dgZone.Rows.Add();
            dgZone[dgc_idx.Index, r].Value = idx_zona;
            dgZone[dgc_periferica.Index, r].Value = frmWix.GetNomeEspansione(id_per);
            // Only box rows get the number suffix, so several boxes stay apart in the grid.
            if (id_per == k_periferica_keyboard)
                dgZone[dgc_periferica.Index, r].Value += " " + n_per;

        dgZone[dgc_nzona.Index, r].Value = "";
            dgZone[dgc_morsetto.Index, r].Value = frmWix.GetStringaMorsetto(id_per, n_morsetto);

            frmWix.SetSubValue(WixardMain.ValuesKey.ZoneInfo, "per_" + idx_zona, id_per.ToString());
            frmWix.SetSubValue(WixardMain.ValuesKey.ZoneInfo, "n_per_" + idx_zona, n_per.ToString());
            frmWix.SetSubValue(WixardMain.ValuesKey.ZoneInfo, "mors_" + idx_zona, n_morsetto.ToString());

            string key_enable = "enable_" + idx_zona;
            // The enable key rides in the cell's Tag so the change handler can write to it without
            // rebuilding it.
            dgZone[dgc_enable.Index, r].Tag = key_enable;
            bool val_enable = (frmWix.GetSubValue(WixardMain.ValuesKey.ZoneEnable, key_enable) == "1");
            dgZone[dgc_enable.Index, r].Value = val_enable;
        }

        private void dgZone_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Negative row indices are header events and are ignored, as are changes to any other
            // column.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgc_enable.Index)
            {
                bool new_val = (bool)dgZone[e.ColumnIndex, e.RowIndex].Value;
                string key_enable = dgZone[e.ColumnIndex, e.RowIndex].Tag.ToString();
                frmWix.SetSubValue(WixardMain.ValuesKey.ZoneEnable, key_enable, new_val ? "1" : "0");
                if (!AggiornaLabelZoneUsate())
                {
                    MessageBox.Show(_TL("Hai superato il numero massimo di zone assegnabili a questa centrale"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Clearing the box re-enters this handler, which stores "0" and relabels
                    // before this call relabels once more.
                    dgZone[e.ColumnIndex, e.RowIndex].Value = false;
                    AggiornaLabelZoneUsate();
                }
            }
        }

        private void dgZone_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A checkbox cell commits its value only when editing ends, so this makes
            // CellValueChanged fire on the click itself.
            dgZone.EndEdit();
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
            System.Windows.Forms.DataGridViewCellStyle styleIdx = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle stylePeriferica = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleNzona = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleMorsetto = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblZone = new System.Windows.Forms.Label();
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.dgc_idx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_periferica = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_nzona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_morsetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_enable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblZoneUsate = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.SuspendLayout();
            // 
            // lblZone
            // 
            this.lblZone.AutoSize = true;
            this.lblZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZone.Location = new System.Drawing.Point(3, 0);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(376, 25);
            this.lblZone.TabIndex = 1;
            this.lblZone.Text = "Di quante zone (sensori) hai bisogno?";
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AllowUserToDeleteRows = false;
            this.dgZone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgZone.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgZone.ColumnHeadersHeight = 21;
            this.dgZone.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgc_idx,
            this.dgc_periferica,
            this.dgc_nzona,
            this.dgc_morsetto,
            this.dgc_enable});
            this.dgZone.Location = new System.Drawing.Point(8, 80);
            this.dgZone.Name = "dgZone";
            this.dgZone.RowHeadersWidth = 10;
            this.dgZone.Size = new System.Drawing.Size(693, 432);
            this.dgZone.TabIndex = 2;
            this.dgZone.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgZone_CellValueChanged);
            this.dgZone.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgZone_CellContentClick);
            // 
            // dgc_idx
            // 
            styleIdx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgc_idx.DefaultCellStyle = styleIdx;
            this.dgc_idx.HeaderText = "Idx";
            this.dgc_idx.Name = "dgc_idx";
            this.dgc_idx.Visible = false;
            // 
            // dgc_periferica
            // 
            stylePeriferica.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgc_periferica.DefaultCellStyle = stylePeriferica;
            this.dgc_periferica.FillWeight = 50F;
            this.dgc_periferica.HeaderText = "Periferica";
            this.dgc_periferica.Name = "dgc_periferica";
            this.dgc_periferica.ReadOnly = true;
            // 
            // dgc_nzona
            // 
            styleNzona.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgc_nzona.DefaultCellStyle = styleNzona;
            this.dgc_nzona.FillWeight = 50F;
            this.dgc_nzona.HeaderText = "N.Zona logica";
            this.dgc_nzona.Name = "dgc_nzona";
            this.dgc_nzona.ReadOnly = true;
            // 
            // dgc_morsetto
            // 
            styleMorsetto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgc_morsetto.DefaultCellStyle = styleMorsetto;
            this.dgc_morsetto.HeaderText = "Collegata in";
            this.dgc_morsetto.Name = "dgc_morsetto";
            this.dgc_morsetto.ReadOnly = true;
            // 
            // dgc_enable
            // 
            this.dgc_enable.FillWeight = 50F;
            this.dgc_enable.HeaderText = "Usata?";
            this.dgc_enable.Name = "dgc_enable";
            // 
            // lblZoneUsate
            // 
            this.lblZoneUsate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZoneUsate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoneUsate.Location = new System.Drawing.Point(224, 54);
            this.lblZoneUsate.Name = "lblZoneUsate";
            this.lblZoneUsate.Size = new System.Drawing.Size(477, 25);
            this.lblZoneUsate.TabIndex = 3;
            this.lblZoneUsate.Text = "0/0";
            this.lblZoneUsate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pageZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblZoneUsate);
            this.Controls.Add(this.dgZone);
            this.Controls.Add(this.lblZone);
            this.Name = "pageZone";
            this.Size = new System.Drawing.Size(704, 517);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
