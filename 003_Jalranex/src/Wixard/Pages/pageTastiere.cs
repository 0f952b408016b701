/*
 * Sets up a page where the user picks how many numbered group boxes to show and a model key for
 * each, all kept in the host form's value store. SetParams caps the counter according to the
 * host's model flags, restores the stored count, and setting that count fires
 * numKeyb_ValueChanged, which adds or removes boxes. Each box's combo, filled by LoaKeyboardValue,
 * writes its chosen key under "keyb" plus its index. CheckValori enables Next only when every
 * shown index has a stored key.
 */
using CalvaTix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    public class pageTastiere : UserControl, IWixardCtrl
    {
        /// <summary>
        /// Host form that holds the shared values and owns the Next and Prev buttons; it must be
        /// set before numKeyb changes, because the change handler reads it.
        /// </summary>
        WixardMain frmWix;
        Dictionary<WixardMain.ValuesKey, String> ht_value;

        private System.ComponentModel.IContainer components = null;
        private Label lblKeyb;
        private NumericUpDown numKeyb;
        private FlowLayoutPanel flowPnl;

        string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public pageTastiere()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, String> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // The Maximum is set before Value so that a stored count above the cap throws and
            // lands in the catch; the Raptor/Esprit test comes second and so overrides the 32 or 8
            // set here.
            if (frmWix.isXtream640)
                this.numKeyb.Maximum = 32;
            else
                this.numKeyb.Maximum = 8;

            if (frmWix.isRaptor || frmWix.isEsprit)
                this.numKeyb.Maximum = 7;

            try
            {
                // An empty stored count defaults to 0 for Esprit and 1 otherwise; for example, a
                // stored "12" with Maximum 8 makes the Value setter throw
                // ArgumentOutOfRangeException, and the catch sets 8.
                if (frmWix.GetValue(WixardMain.ValuesKey.NumeroTastiere) == "")
                    if (frmWix.isEsprit)
                        numKeyb.Value = 0;
                    else
                        numKeyb.Value = 1;
                else
                    numKeyb.Value = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroTastiere));
            }
            catch { numKeyb.Value = numKeyb.Maximum; }

            // This is called directly because assigning the value the control already holds raises
            // no ValueChanged.
            CheckValori();

            frmWix.SetPrevButtonStatus(true);
        }

        public bool OnNext()
        {
            return true;
        }
        public bool OnPrev()
        {
            return true;
        }

        private void numKeyb_ValueChanged(object sender, EventArgs e)
        {
            frmWix.SetValue(WixardMain.ValuesKey.NumeroTastiere, numKeyb.Value.ToString());

            // Boxes are dropped from the end and appended with index equal to the current count,
            // so each combo's Tag matches its position; stored keys of dropped boxes stay in the
            // store and are restored if the box is added again.
            while (flowPnl.Controls.Count > numKeyb.Value)
                flowPnl.Controls.RemoveAt(flowPnl.Controls.Count - 1);

            while (flowPnl.Controls.Count < numKeyb.Value)
            {
                var n = AddKeyboardCtrl(flowPnl.Controls.Count);
                flowPnl.Controls.Add(n);
            }
            CheckValori();
        }



        Control AddKeyboardCtrl(int nk)
        {
            var gb = new GroupBox();
            var cmb = new ComboBox();

            cmb.Dock = DockStyle.Fill;
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            

            gb.Width = 200;
            gb.Height = 80;
            gb.Text = _TL("Scegli il modello per la tastiera") + " " + (nk + 1);
            cmb.Tag = nk;
            // The SelectedIndexChanged handler is attached in here, before the selection loop
            // below, so restoring a saved choice fires it and writes the same key back.
            LoaKeyboardValue(cmb, nk);

            // The box is still added when hidden; CheckValori skips its checks for this model.
            if (frmWix.isFenice)
                gb.Visible = false;

            // The match is by key text, so an empty or unknown stored value leaves the combo
            // unselected.
            string sel_h = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroTastiereSub, "keyb" + nk);
            foreach (CoreLib.Class.Utils.CmbItem ci in cmb.Items)
            {
                if (ci.chiave.ToString() == sel_h)
                    cmb.SelectedItem = ci;
            }

            gb.Controls.Add(cmb);
            return gb;
        }

        void LoaKeyboardValue(ComboBox cmb, int nKeyb)
        {
            if (frmWix.isEsprit)
            {
                cmb.Items.Add(new CoreLib.Class.Utils.CmbItem(2, "VENEZIA"));
                // Only indices 0 to 3, the first four boxes, get this extra model.
                if (nKeyb < 4)
                    cmb.Items.Add(new CoreLib.Class.Utils.CmbItem(5, "VENEZIA RADIO 4"));
            }
            else if (frmWix.isCapture || frmWix.isRaptor)
            {
                cmb.Items.Add(new CoreLib.Class.Utils.CmbItem(2, "A500 / A500 PLUS"));
                cmb.Items.Add(new CoreLib.Class.Utils.CmbItem(4, "ICE"));
                if (nKeyb < 4 && !frmWix.isCapture)
                    cmb.Items.Add(new CoreLib.Class.Utils.CmbItem(5, "A500WS 4"));
            }
            else
            {
                cmb.Items.Add(new CoreLib.Class.Utils.CmbItem(1, "A300 / A300 PLUS"));
                cmb.Items.Add(new CoreLib.Class.Utils.CmbItem(2, "A500 / A500 PLUS"));
                cmb.Items.Add(new CoreLib.Class.Utils.CmbItem(3, "A600 / A600 PLUS"));
                cmb.Items.Add(new CoreLib.Class.Utils.CmbItem(4, "ICE"));
            }
            cmb.SelectedIndexChanged += cmb_SelectedIndexChanged;
        }

        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = (ComboBox)sender;
            int idx_key = QConvert.GetIntOrZero(cmb.Tag);
            int chiave_h = 0;
            // With no selection the key stays 0 and "0" is stored, which CheckValori treats as
            // filled because it only rejects "".
            if (cmb.SelectedItem != null)
                chiave_h = (int)((CoreLib.Class.Utils.CmbItem)cmb.SelectedItem).chiave;
            frmWix.SetSubValue(WixardMain.ValuesKey.NumeroTastiereSub, "keyb" + idx_key, chiave_h.ToString());
            CheckValori();
        }

        void CheckValori()
        {
            if (frmWix.isFenice)
            {
                frmWix.SetNextButtonStatus(true);
                return;
            }

            int n_tast = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroTastiere));
            for (int i = 0; i < n_tast; i++)
            {
                string sel_h = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroTastiereSub, "keyb" + i);
                if (sel_h == "")
                {
                    frmWix.SetNextButtonStatus(false);
                    return;
                }
            }
            frmWix.SetNextButtonStatus(true);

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
            this.lblKeyb = new System.Windows.Forms.Label();
            this.numKeyb = new System.Windows.Forms.NumericUpDown();
            this.flowPnl = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.numKeyb)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKeyb
            // 
            this.lblKeyb.AutoSize = true;
            this.lblKeyb.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeyb.Location = new System.Drawing.Point(3, 0);
            this.lblKeyb.Name = "lblKeyb";
            this.lblKeyb.Size = new System.Drawing.Size(298, 25);
            this.lblKeyb.TabIndex = 0;
            this.lblKeyb.Text = "Quante tastiere hai installato?";
            // 
            // numKeyb
            // 
            this.numKeyb.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numKeyb.Location = new System.Drawing.Point(8, 80);
            this.numKeyb.Name = "numKeyb";
            this.numKeyb.Size = new System.Drawing.Size(64, 38);
            this.numKeyb.TabIndex = 1;
            this.numKeyb.ValueChanged += new System.EventHandler(this.numKeyb_ValueChanged);
            // 
            // flowPnl
            // 
            this.flowPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowPnl.AutoScroll = true;
            this.flowPnl.Location = new System.Drawing.Point(0, 144);
            this.flowPnl.Name = "flowPnl";
            this.flowPnl.Size = new System.Drawing.Size(653, 287);
            this.flowPnl.TabIndex = 3;
            // 
            // pageTastiere
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowPnl);
            this.Controls.Add(this.numKeyb);
            this.Controls.Add(this.lblKeyb);
            this.Name = "pageTastiere";
            this.Size = new System.Drawing.Size(653, 431);
            ((System.ComponentModel.ISupportInitialize)(this.numKeyb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
