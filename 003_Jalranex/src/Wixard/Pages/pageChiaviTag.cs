/*
 * Keeps the tag count in ChiaviTagNumero and one group box per tag in the flow panel. Boxes are
 * added or removed at the end whenever the count changes. Each box's combo lists the users found
 * through UtentiNum and UtentiCodici "code_{u}". Picking a user stores that user's code under
 * "tag{n}". The user values must already be set, or the combos stay empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaTix;
using static CoreLib.Class.Utils;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// Asks how many keys/tags are in use (ChiaviTagNumero) and whose each one is. A tag is stored
    /// in ChiaviTagCodici under "tag{n}" as the code of its user, which is how the image builders
    /// and the summary find the user again.
    /// </summary>
    public class pageChiaviTag : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private Label lblChiavi;
        private NumericUpDown numChiavi;
        private FlowLayoutPanel flowPnl;

        string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageChiaviTag()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            numChiavi.Value = Math.Min(QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.ChiaviTagNumero)), numChiavi.Maximum);
            // Called once directly to build the boxes for the stored count, and only then
            // subscribed, so the initial Value assignment does not run it.
            numChiavi_ValueChanged(numChiavi, null);
            numChiavi.ValueChanged += new EventHandler(numChiavi_ValueChanged);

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

        private void numChiavi_ValueChanged(object sender, EventArgs e)
        {
            frmWix.SetValue(WixardMain.ValuesKey.ChiaviTagNumero, numChiavi.Value.ToString());
            // Shrinking from 5 to 3 removes the boxes for tags 4 and 3, in that order; this loop
            // touches only the controls.
            while (flowPnl.Controls.Count > numChiavi.Value)
                flowPnl.Controls.RemoveAt(flowPnl.Controls.Count - 1);
            while (flowPnl.Controls.Count < numChiavi.Value)
                flowPnl.Controls.Add(AddTagCtrl(flowPnl.Controls.Count));
        }

        private Control AddTagCtrl(int nt)
        {
            GroupBox gb = new GroupBox();
            ComboBox cmb = new ComboBox();
            cmb.Dock = DockStyle.Fill;
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            // The tag index kept here is what the selection handler uses to build the "tag{n}"
            // key.
            cmb.Tag = nt;
            gb.Width = 200;
            gb.Height = 80;
            gb.Text = _TL("Utente della chiave/tag") + " " + (nt + 1);
            gb.Controls.Add(cmb);

            string codice = frmWix.GetSubValue(WixardMain.ValuesKey.ChiaviTagCodici, "tag" + nt);
            int n_utenti = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.UtentiNum));
            for (int u = 0; u < n_utenti; u++)
            {
                string codice_u = frmWix.GetSubValue(WixardMain.ValuesKey.UtentiCodici, "code_" + u);
                int i = cmb.Items.Add(new CmbItem(codice_u, frmWix.GetNomeUtente(u)));
                if (codice_u == codice)
                    cmb.SelectedIndex = i;
            }
            // A tag with no stored user, or whose user's code changed, goes to the first user.
            cmb.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            // The handler is attached by now, so this default writes the first user's code to the
            // store. With no users the combo stays empty and nothing is stored.
            if (cmb.SelectedIndex < 0 && cmb.Items.Count > 0)
                cmb.SelectedIndex = 0;
            return gb;
        }

        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            frmWix.SetSubValue(WixardMain.ValuesKey.ChiaviTagCodici, "tag" + cmb.Tag, ((CmbItem)cmb.SelectedItem).chiave.ToString());
        }

        private void InitializeComponent()
        {
            this.lblChiavi = new Label();
            this.numChiavi = new NumericUpDown();
            this.flowPnl = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.numChiavi)).BeginInit();
            this.SuspendLayout();
            this.lblChiavi.AutoSize = true;
            this.lblChiavi.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblChiavi.Location = new System.Drawing.Point(3, 0);
            this.lblChiavi.Name = "lblChiavi";
            this.lblChiavi.Text = "Quante chiavi/tag vuoi programmare?";
            this.numChiavi.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.numChiavi.Location = new System.Drawing.Point(8, 80);
            this.numChiavi.Maximum = 128;
            this.numChiavi.Name = "numChiavi";
            this.numChiavi.Size = new System.Drawing.Size(80, 38);
            this.flowPnl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowPnl.AutoScroll = true;
            this.flowPnl.Location = new System.Drawing.Point(0, 144);
            this.flowPnl.Name = "flowPnl";
            this.flowPnl.Size = new System.Drawing.Size(653, 287);
            this.Controls.Add(this.flowPnl);
            this.Controls.Add(this.numChiavi);
            this.Controls.Add(this.lblChiavi);
            this.Name = "pageChiaviTag";
            this.Size = new System.Drawing.Size(653, 431);
            ((System.ComponentModel.ISupportInitialize)(this.numChiavi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
