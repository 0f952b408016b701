/*
 * Wizard page that asks how many wireless sirens are installed and which model each one is.
 * SetParams chooses the model name list and the spinner cap from the control-unit family, then
 * loads the stored NumeroSireneRadio count. Each count change stores the number and grows or
 * shrinks a panel of group boxes, one per siren, each holding a model combo whose choice is stored
 * as a "type_" sub-value under SensType. CheckValori enables Next only when every counted siren
 * has a stored model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalvaTix;
using static CoreLib.Class.Utils;
using CoreLib.Class;
using Raptor;
using Jalranex.Wixard.Pages;
using Xtream;


namespace Jalranex.Wixard.Pages
{
    public class pageSireneW : UserControl, IWixardCtrl
    {
        WixardMain frmWix;

        Dictionary<WixardMain.ValuesKey, string> ht_value;

        private IContainer components = null;
        private FlowLayoutPanel flowPnl;
        private NumericUpDown numSireneR;
        private Label lblNumSireneRadio;

        /// <summary>
        /// Model names keyed by model code; the default list is replaced in SetParams for Xtream,
        /// Fenice and Capture units.
        /// </summary>
        Dictionary<int, string> HT_SIRENE_NAME = RaptorClass.GetNomiSireneWireless();
        
        string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public pageSireneW()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            if (frmWix.isXtream || frmWix.isFenice)
            {
                HT_SIRENE_NAME = Xtream.XtreamClass.GetNomiSireneWireless();
            }
            else if (frmWix.isCapture)
            {
                HT_SIRENE_NAME = Bik3.Bik3Class.GetNomiSireneWireless();
            }

            numSireneR.Maximum = 2;

            if (frmWix.isXtream || frmWix.isFenice || frmWix.isCapture)
            {
                // Fills ht_tipo_sirene from the wizard with the enabled wireless zones, so these
                // families allow exactly as many sirens as that dictionary holds.
                frmWix.GetZoneWirelessAbilitate(ht_tipo_sirene, true);

                numSireneR.Maximum = ht_tipo_sirene.Count;
            }

            try
            {
                // An empty stored count gives 0; setting a different value raises ValueChanged,
                // which builds the panel.
                if (frmWix.GetValue(WixardMain.ValuesKey.NumeroSireneRadio) == "")
                {
                    numSireneR.Value = 0;
                }
                else
                {
                    numSireneR.Value = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSireneRadio));
                }
            }
            catch
            {
                // An out-of-range stored count falls back to the cap.
                numSireneR.Value = numSireneR.Maximum;
            }

            // Called here too because ValueChanged does not fire when the value stays the same,
            // e.g. 0.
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

        private void numSireneR_ValueChanged(object sender, EventArgs e)
        {
            frmWix.SetValue(WixardMain.ValuesKey.NumeroSireneRadio, numSireneR.Value.ToString());

            // Removes from the end and adds at the end, so the boxes always carry indices 0 to
            // count - 1 in order.
            while (flowPnl.Controls.Count > numSireneR.Value)
            {
                flowPnl.Controls.RemoveAt(flowPnl.Controls.Count - 1);
            }

            while (flowPnl.Controls.Count < numSireneR.Value)
            {
                Control c = AddSirenaCtrl(flowPnl.Controls.Count);
                
                flowPnl.Controls.Add(c);
            }

            CheckValori();
        }

        /// <summary>
        /// Enabled wireless zones filled in SetParams; AddSirenaCtrl uses the key at a siren's
        /// position as its satellite number.
        /// </summary>
        Dictionary<int, int> ht_tipo_sirene = new Dictionary<int, int>();

        private Control AddSirenaCtrl(int nk)
        {
            GroupBox b = new GroupBox();

            ComboBox cmb = new ComboBox();
            cmb.Dock = DockStyle.Fill;
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;

            b.Width = 200;
            b.Height = 80;

            string zname = "";

            // Picks the key at position nk in the dictionary's enumeration and stores it minus
            // one. Example: keys 5 and 9, nk 1 give title satellite "9" and "sat_sir_1" = "8".
            if (ht_tipo_sirene.Count > nk)
            {
                int ni = 0;

                foreach (int k in ht_tipo_sirene.Keys)
                {
                    if (ni == nk)
                    {
                        zname = k.ToString();

                        frmWix.SetSubValue(WixardMain.ValuesKey.SensType, "sat_sir_" + nk, (k - 1).ToString());

                        break;
                    }

                    ni++;
                }
            }

            b.Text = _TL("Scegli il modello della sirena") + " " + (nk + 1);
            if(zname != "")
            {
                b.Text = _TL("Sirena radio") + " " + (nk + 1) + " [" + _TL("Satellite") + " "+zname+"]";
            }

            cmb.Tag = nk;

            LoadSirenaValue(cmb);

            string vkey = "sir_" + nk;
            if (frmWix.isRaptor || frmWix.isEsprit)
            {
                // Raptor and Esprit keep radio siren types at index plus 128, e.g. siren 0 uses
                // "type_128"; other units use "type_sir_0".
                vkey = (nk + 128).ToString();
            }

            string selv = frmWix.GetSubValue(WixardMain.ValuesKey.SensType, "type_" + vkey);
            // Setting SelectedItem raises SelectedIndexChanged, already attached in
            // LoadSirenaValue, which stores the value again and rechecks Next.
            foreach (CmbItem item in cmb.Items)
            {
                if (item.chiave.ToString() == selv)
                {
                    cmb.SelectedItem = item;
                }
            }

            b.Controls.Add(cmb);
            return b;
        }

        private void LoadSirenaValue(ComboBox cmb)
        {
            foreach (int n in HT_SIRENE_NAME.Keys)
            {
                cmb.Items.Add(new CmbItem(n, HT_SIRENE_NAME[n]));
            }

            cmb.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);

            // With a single model available it is selected at once, which stores it through the
            // handler.
            if (cmb.Items.Count == 1) cmb.SelectedIndex = 0;
        }

        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            int k = QConvert.GetIntOrZero(cmb.Tag);
            int v = 0;

            // With no selection the stored model is "0".
            if (cmb.SelectedItem != null)
            {
                v = (int)((CmbItem)cmb.SelectedItem).chiave;
            }

            string vkey = "sir_" + k;
            if (frmWix.isRaptor || frmWix.isEsprit)
            {
                vkey = (k+128).ToString();
            }

            frmWix.SetSubValue(WixardMain.ValuesKey.SensType, "type_" + vkey, v.ToString());

            CheckValori();
        }

        /// <summary>
        /// Stops at the first counted siren whose type sub-value is empty and disables Next; with a
        /// count of 0 the loop is skipped and Next is enabled.
        /// </summary>
        void CheckValori()
        {
            int numsirene = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSireneRadio));

            for (int i = 0; i < numsirene; i++)
            {
                string vkey = "sir_" + i;
                if (frmWix.isRaptor || frmWix.isEsprit)
                {
                    vkey = (i + 128).ToString();
                }

                string s = frmWix.GetSubValue(WixardMain.ValuesKey.SensType, "type_" + vkey);
                if (s == "")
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
            this.flowPnl = new FlowLayoutPanel();
            this.numSireneR = new NumericUpDown();
            this.lblNumSireneRadio = new Label();
            this.numSireneR.BeginInit();
            this.SuspendLayout();

            this.flowPnl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowPnl.AutoScroll = true;
            this.flowPnl.Location = new Point(0, 144);
            this.flowPnl.Name = "flowPnl";
            this.flowPnl.Size = new Size(537, 229);
            this.flowPnl.TabIndex = 6;

            this.numSireneR.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.numSireneR.Location = new Point(8, 80);
            this.numSireneR.Name = "numSireneR";
            this.numSireneR.Size = new Size(64, 38);
            this.numSireneR.TabIndex = 5;
            this.numSireneR.ValueChanged += new EventHandler(this.numSireneR_ValueChanged);

            this.lblNumSireneRadio.AutoSize = true;
            this.lblNumSireneRadio.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNumSireneRadio.Location = new Point(3, 0);
            this.lblNumSireneRadio.Name = "lblNumSireneRadio";
            this.lblNumSireneRadio.Size = new Size(340, 25);
            this.lblNumSireneRadio.TabIndex = 4;
            this.lblNumSireneRadio.Text = "Quante sirene radio hai installato?";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.flowPnl);
            this.Controls.Add(this.numSireneR);
            this.Controls.Add(this.lblNumSireneRadio);
            this.Name = "pageSireneW";
            this.Size = new Size(540, 376);
            this.numSireneR.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
