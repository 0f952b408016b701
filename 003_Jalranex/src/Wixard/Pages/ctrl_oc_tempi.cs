/*
 * Edits the settings of one output, numbered noc, which are kept as sub-values under OCTempi in
 * the owning WixardMain: type, mode, minutes and seconds. The constructor reads the stored values
 * into the radio buttons and spinners. Those assignments raise the event handlers, which write
 * values back through SetSubValue, so loading can also rewrite stored entries. There is no
 * separate save step, because every user change is written at once. Visibility follows the
 * choices: the time group shows only for impulsive, and the type question hides when the mode is
 * none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    public class ctrl_oc_tempi : UserControl
    {
        private string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;
        /// <summary>
        /// Suffix for every sub-value key, so noc 3 reads and writes type_3, mode_3, mm_3 and ss_3.
        /// </summary>
        private int noc;

        private IContainer components;
        private GroupBox grpYesNo;
        private RadioButton rdbImpulsivo;
        private RadioButton rdbBistabile;
        private Label lblOcBistabile;
        private GroupBox grpTempo;
        private Label lbl_ss;
        private NumericUpDown num_ss;
        private NumericUpDown num_mm;
        private Label lblMM;
        private Label lblOcImpulsivo;
        private GroupBox grpInfoOc;
        private RadioButton rdbOcAttivaAcceso;
        private RadioButton rdbOcAttivaGuasti;
        private RadioButton rdbOcAttivaAllarme;
        private RadioButton rdbOcAttivaNone;
        private RadioButton rdbOcAttivaCustom;

        public ctrl_oc_tempi()
        {
            InitializeComponent();
        }
        public ctrl_oc_tempi(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value, int noc)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            this.noc = noc;
            InitializeComponent();

            if (frmWix.isXtream)
            {
                rdbOcAttivaAllarme.Text = _TL("Attiva allarme");
            }


            // Any type other than "1", including a missing one, falls back to bistable, and
            // checking bistable makes its handler write "0" back.
            if (frmWix.GetSubValue(WixardMain.ValuesKey.OCTempi, "type_" + noc) == "1")
                rdbImpulsivo.Checked = true;
            else
                rdbBistabile.Checked = true;

            // Codes 1 to 4 select the four function buttons and anything else selects none; the
            // mode handler then writes the code back.
            if (frmWix.GetSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + noc) == "1")
                rdbOcAttivaAcceso.Checked = true;
            else
                if (frmWix.GetSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + noc) == "2")
                rdbOcAttivaAllarme.Checked = true;
            else
                if (frmWix.GetSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + noc) == "3")
                rdbOcAttivaGuasti.Checked = true;
            else
                if (frmWix.GetSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + noc) == "4")
                rdbOcAttivaCustom.Checked = true;
            else
                rdbOcAttivaNone.Checked = true;

            // NumericUpDown throws for a value outside its Minimum–Maximum range, for example 75
            // minutes, and the empty catch leaves the spinner at its current value.
            try
            {
                // Seconds are read before num_mm is set because num_mm shares num_ss_ValueChanged,
                // which writes the spinner's current seconds (designer default 2) into ss_noc.
                var ss = CalvaTix.QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.OCTempi, "ss_" + noc));
                num_mm.Value = CalvaTix.QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.OCTempi, "mm_" + noc));
                num_ss.Value = ss;
            }
            catch { }
        }

        private void rdbImpulsivo_CheckedChanged(object sender, EventArgs e)
        {
            // Only visibility is handled here; the type is persisted by
            // rdbBistabile_CheckedChanged, since toggling the pair changes both buttons.
            if (rdbImpulsivo.Checked)
            {
                grpTempo.Show();
                lblOcImpulsivo.Show();
            }
            else
            {
                grpTempo.Hide();
                lblOcImpulsivo.Hide();
            }
        }

        private void rdbBistabile_CheckedChanged(object sender, EventArgs e)
        {
            frmWix.SetSubValue(WixardMain.ValuesKey.OCTempi, "type_" + noc, rdbBistabile.Checked ? "0" : "1");
        }

        /// <summary>
        /// Shared by both spinners, and it keeps the total at least 2 s. At 1:01, setting minutes
        /// to 0 raises the seconds to 2 and re-raises this handler once. With minutes at 1 or more,
        /// seconds may drop to 1.
        /// </summary>
        private void num_ss_ValueChanged(object sender, EventArgs e)
        {
            if (num_mm.Value == 0)
            {
                if (num_ss.Value < 2)
                    num_ss.Value = 2;
                num_ss.Minimum = 2;
            }
            else
                num_ss.Minimum = 1;

            frmWix.SetSubValue(WixardMain.ValuesKey.OCTempi, "mm_" + noc, num_mm.Value.ToString());
            frmWix.SetSubValue(WixardMain.ValuesKey.OCTempi, "ss_" + noc, num_ss.Value.ToString());
        }

        /// <summary>
        /// Shared by all five function buttons, it writes the code of whichever one is checked,
        /// using the same 0–4 codes the constructor reads.
        /// </summary>
        private void rdbOcAttivaAcceso_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbOcAttivaNone.Checked)
                frmWix.SetSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + noc, "0");
            else
                if (rdbOcAttivaAcceso.Checked)
                frmWix.SetSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + noc, "1");
            else
                if (rdbOcAttivaAllarme.Checked)
                frmWix.SetSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + noc, "2");
            else
                if (rdbOcAttivaGuasti.Checked)
                frmWix.SetSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + noc, "3");
            else
                if (rdbOcAttivaCustom.Checked)
                frmWix.SetSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + noc, "4");

            lblOcBistabile.Visible = !rdbOcAttivaNone.Checked;
            grpYesNo.Visible = !rdbOcAttivaNone.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// grpTempo and lblOcImpulsivo start hidden, and num_ss starts at 2 within 1–59.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpYesNo = new GroupBox();
            this.rdbImpulsivo = new RadioButton();
            this.rdbBistabile = new RadioButton();
            this.lblOcBistabile = new Label();
            this.grpTempo = new GroupBox();
            this.lbl_ss = new Label();
            this.num_ss = new NumericUpDown();
            this.num_mm = new NumericUpDown();
            this.lblMM = new Label();
            this.lblOcImpulsivo = new Label();
            this.grpInfoOc = new GroupBox();
            this.rdbOcAttivaCustom = new RadioButton();
            this.rdbOcAttivaNone = new RadioButton();
            this.rdbOcAttivaGuasti = new RadioButton();
            this.rdbOcAttivaAllarme = new RadioButton();
            this.rdbOcAttivaAcceso = new RadioButton();
            this.grpYesNo.SuspendLayout();
            this.grpTempo.SuspendLayout();
            ((ISupportInitialize)this.num_ss).BeginInit();
            ((ISupportInitialize)this.num_mm).BeginInit();
            this.grpInfoOc.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpYesNo
            // 
            this.grpYesNo.Controls.Add(this.rdbImpulsivo);
            this.grpYesNo.Controls.Add(this.rdbBistabile);
            this.grpYesNo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grpYesNo.Location = new Point(281, 56);
            this.grpYesNo.Name = "grpYesNo";
            this.grpYesNo.Size = new Size(402, 96);
            this.grpYesNo.TabIndex = 15;
            this.grpYesNo.TabStop = false;
            // 
            // rdbImpulsivo
            // 
            this.rdbImpulsivo.AutoSize = true;
            this.rdbImpulsivo.Location = new Point(6, 48);
            this.rdbImpulsivo.Name = "rdbImpulsivo";
            this.rdbImpulsivo.Size = new Size(336, 24);
            this.rdbImpulsivo.TabIndex = 1;
            this.rdbImpulsivo.TabStop = true;
            this.rdbImpulsivo.Text = "Impulsivo (l'uscita segue il tempo impostato)";
            this.rdbImpulsivo.UseVisualStyleBackColor = true;
            this.rdbImpulsivo.CheckedChanged += new EventHandler(this.rdbImpulsivo_CheckedChanged);
            // 
            // rdbBistabile
            // 
            this.rdbBistabile.AutoSize = true;
            this.rdbBistabile.Location = new Point(6, 18);
            this.rdbBistabile.Name = "rdbBistabile";
            this.rdbBistabile.Size = new Size(355, 24);
            this.rdbBistabile.TabIndex = 0;
            this.rdbBistabile.TabStop = true;
            this.rdbBistabile.Text = "Bistabile (l'uscita segue lo stato della funzione)";
            this.rdbBistabile.UseVisualStyleBackColor = true;
            this.rdbBistabile.CheckedChanged += new EventHandler(this.rdbBistabile_CheckedChanged);
            // 
            // lblOcBistabile
            // 
            this.lblOcBistabile.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblOcBistabile.Location = new Point(281, 17);
            this.lblOcBistabile.Name = "lblOcBistabile";
            this.lblOcBistabile.Size = new Size(402, 47);
            this.lblOcBistabile.TabIndex = 14;
            this.lblOcBistabile.Text = "L’uscita deve attivarsi a stato (bistabile) od in modo impulsivo? ";
            // 
            // grpTempo
            // 
            this.grpTempo.Controls.Add(this.lbl_ss);
            this.grpTempo.Controls.Add(this.num_ss);
            this.grpTempo.Controls.Add(this.num_mm);
            this.grpTempo.Controls.Add(this.lblMM);
            this.grpTempo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grpTempo.Location = new Point(281, 205);
            this.grpTempo.Name = "grpTempo";
            this.grpTempo.Size = new Size(301, 89);
            this.grpTempo.TabIndex = 17;
            this.grpTempo.TabStop = false;
            this.grpTempo.Visible = false;
            // 
            // lbl_ss
            // 
            this.lbl_ss.AutoSize = true;
            this.lbl_ss.Location = new Point(88, 24);
            this.lbl_ss.Name = "lbl_ss";
            this.lbl_ss.Size = new Size(17, 20);
            this.lbl_ss.TabIndex = 18;
            this.lbl_ss.Text = "s";
            // 
            // num_ss
            // 
            this.num_ss.Location = new Point(91, 48);
            this.num_ss.Maximum = 59;
            this.num_ss.Minimum = 1;
            this.num_ss.Name = "num_ss";
            this.num_ss.Size = new Size(69, 26);
            this.num_ss.TabIndex = 17;
            this.num_ss.Value = 2;
            this.num_ss.ValueChanged += new EventHandler(this.num_ss_ValueChanged);
            // 
            // num_mm
            // 
            this.num_mm.Location = new Point(16, 48);
            this.num_mm.Maximum = 59;
            this.num_mm.Name = "num_mm";
            this.num_mm.Size = new Size(69, 26);
            this.num_mm.TabIndex = 15;
            this.num_mm.ValueChanged += new EventHandler(this.num_ss_ValueChanged);
            // 
            // lblMM
            // 
            this.lblMM.AutoSize = true;
            this.lblMM.Location = new Point(13, 24);
            this.lblMM.Name = "lblMM";
            this.lblMM.Size = new Size(35, 20);
            this.lblMM.TabIndex = 16;
            this.lblMM.Text = "mm";
            // 
            // lblOcImpulsivo
            // 
            this.lblOcImpulsivo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblOcImpulsivo.Location = new Point(281, 164);
            this.lblOcImpulsivo.Name = "lblOcImpulsivo";
            this.lblOcImpulsivo.Size = new Size(402, 47);
            this.lblOcImpulsivo.TabIndex = 16;
            this.lblOcImpulsivo.Text = "Seleziona per quanti minuti e secondi deve attivarsi l’uscita";
            this.lblOcImpulsivo.Visible = false;
            // 
            // grpInfoOc
            // 
            this.grpInfoOc.Controls.Add(this.rdbOcAttivaCustom);
            this.grpInfoOc.Controls.Add(this.rdbOcAttivaNone);
            this.grpInfoOc.Controls.Add(this.rdbOcAttivaGuasti);
            this.grpInfoOc.Controls.Add(this.rdbOcAttivaAllarme);
            this.grpInfoOc.Controls.Add(this.rdbOcAttivaAcceso);
            this.grpInfoOc.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grpInfoOc.ForeColor = Color.Red;
            this.grpInfoOc.Location = new Point(8, 14);
            this.grpInfoOc.Name = "grpInfoOc";
            this.grpInfoOc.Size = new Size(267, 280);
            this.grpInfoOc.TabIndex = 18;
            this.grpInfoOc.TabStop = false;
            this.grpInfoOc.Text = "L'uscita deve attivarsi per quale funzione?";
            // 
            // rdbOcAttivaCustom
            // 
            this.rdbOcAttivaCustom.AutoSize = true;
            this.rdbOcAttivaCustom.ForeColor = SystemColors.ActiveCaptionText;
            this.rdbOcAttivaCustom.Location = new Point(6, 203);
            this.rdbOcAttivaCustom.Name = "rdbOcAttivaCustom";
            this.rdbOcAttivaCustom.Size = new Size(139, 24);
            this.rdbOcAttivaCustom.TabIndex = 23;
            this.rdbOcAttivaCustom.TabStop = true;
            this.rdbOcAttivaCustom.Text = "Attiva da utente";
            this.rdbOcAttivaCustom.UseVisualStyleBackColor = true;
            this.rdbOcAttivaCustom.CheckedChanged += new EventHandler(this.rdbOcAttivaAcceso_CheckedChanged);
            // 
            // rdbOcAttivaNone
            // 
            this.rdbOcAttivaNone.AutoSize = true;
            this.rdbOcAttivaNone.ForeColor = SystemColors.ActiveCaptionText;
            this.rdbOcAttivaNone.Location = new Point(6, 51);
            this.rdbOcAttivaNone.Name = "rdbOcAttivaNone";
            this.rdbOcAttivaNone.Size = new Size(90, 24);
            this.rdbOcAttivaNone.TabIndex = 22;
            this.rdbOcAttivaNone.TabStop = true;
            this.rdbOcAttivaNone.Text = "Nessuno";
            this.rdbOcAttivaNone.UseVisualStyleBackColor = true;
            this.rdbOcAttivaNone.CheckedChanged += new EventHandler(this.rdbOcAttivaAcceso_CheckedChanged);
            // 
            // rdbOcAttivaGuasti
            // 
            this.rdbOcAttivaGuasti.AutoSize = true;
            this.rdbOcAttivaGuasti.ForeColor = SystemColors.ActiveCaptionText;
            this.rdbOcAttivaGuasti.Location = new Point(6, 165);
            this.rdbOcAttivaGuasti.Name = "rdbOcAttivaGuasti";
            this.rdbOcAttivaGuasti.Size = new Size(183, 24);
            this.rdbOcAttivaGuasti.TabIndex = 21;
            this.rdbOcAttivaGuasti.TabStop = true;
            this.rdbOcAttivaGuasti.Text = "Attiva allarme / guasto";
            this.rdbOcAttivaGuasti.UseVisualStyleBackColor = true;
            this.rdbOcAttivaGuasti.CheckedChanged += new EventHandler(this.rdbOcAttivaAcceso_CheckedChanged);
            // 
            // rdbOcAttivaAllarme
            // 
            this.rdbOcAttivaAllarme.AutoSize = true;
            this.rdbOcAttivaAllarme.ForeColor = SystemColors.ActiveCaptionText;
            this.rdbOcAttivaAllarme.Location = new Point(6, 127);
            this.rdbOcAttivaAllarme.Name = "rdbOcAttivaAllarme";
            this.rdbOcAttivaAllarme.Size = new Size(236, 24);
            this.rdbOcAttivaAllarme.TabIndex = 20;
            this.rdbOcAttivaAllarme.TabStop = true;
            this.rdbOcAttivaAllarme.Text = "Attiva allarme / manomissione";
            this.rdbOcAttivaAllarme.UseVisualStyleBackColor = true;
            this.rdbOcAttivaAllarme.CheckedChanged += new EventHandler(this.rdbOcAttivaAcceso_CheckedChanged);
            // 
            // rdbOcAttivaAcceso
            // 
            this.rdbOcAttivaAcceso.AutoSize = true;
            this.rdbOcAttivaAcceso.ForeColor = SystemColors.ActiveCaptionText;
            this.rdbOcAttivaAcceso.Location = new Point(6, 89);
            this.rdbOcAttivaAcceso.Name = "rdbOcAttivaAcceso";
            this.rdbOcAttivaAcceso.Size = new Size(183, 24);
            this.rdbOcAttivaAcceso.TabIndex = 19;
            this.rdbOcAttivaAcceso.TabStop = true;
            this.rdbOcAttivaAcceso.Text = "Attiva acceso / spento";
            this.rdbOcAttivaAcceso.UseVisualStyleBackColor = true;
            this.rdbOcAttivaAcceso.CheckedChanged += new EventHandler(this.rdbOcAttivaAcceso_CheckedChanged);
            // 
            // ctrl_oc_tempi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.grpInfoOc);
            this.Controls.Add(this.grpTempo);
            this.Controls.Add(this.lblOcImpulsivo);
            this.Controls.Add(this.grpYesNo);
            this.Controls.Add(this.lblOcBistabile);
            this.Name = "ctrl_oc_tempi";
            this.Size = new Size(699, 314);
            this.grpYesNo.ResumeLayout(false);
            this.grpYesNo.PerformLayout();
            this.grpTempo.ResumeLayout(false);
            this.grpTempo.PerformLayout();
            ((ISupportInitialize)this.num_ss).EndInit();
            ((ISupportInitialize)this.num_mm).EndInit();
            this.grpInfoOc.ResumeLayout(false);
            this.grpInfoOc.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
