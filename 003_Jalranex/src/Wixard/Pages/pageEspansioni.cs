/*
 * Wizard step where the user states how many serial expansions are installed and picks a model for
 * each one. SetParams caps the count by the central family reported by WixardMain and restores the
 * stored count. Every change of the count rebuilds the panel with one group box and combo per
 * slot. Each combo writes its model code under NumeroEspansioniSub with the key esp plus the slot
 * index. After every change, CheckValori walks the stored codes slot by slot and enables Next only
 * when all slots are filled and the combination rules hold.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static CoreLib.Class.Utils;
using CalvaTix;

namespace Jalranex.Wixard.Pages
{
    public partial class pageEspansioni : System.Windows.Forms.UserControl, IWixardCtrl
    {
        /// <summary>
        /// Looks up the static translation of a fixed Italian text through Program.gestoreLingua.
        /// </summary>
        private string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }
      
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        public pageEspansioni()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // The first matching family wins, so the order of these tests decides the cap; if none
            // matches, the Maximum from the designer stays, which is the NumericUpDown default of
            // 100.
            if (frmWix.isXtream640)
            {
                numEsp.Maximum = 32;
            }
            else if (frmWix.isXtream64 || frmWix.isXtream32)
            {
                numEsp.Maximum = 8;
            }
            else if (frmWix.isXtream6)
            {
                numEsp.Maximum = 1;
            }
            else if (frmWix.isCapture32 || frmWix.isCapture64 || frmWix.isCapture128)
            {
                numEsp.Maximum = 8;
            }
            else if (frmWix.isCapture16)
            {
                numEsp.Maximum = 4;
            }
            else if (frmWix.isCapture8)
            {
                numEsp.Maximum = 2;
            }
            else if (frmWix.isRaptor || frmWix.isEsprit)
            {
                numEsp.Maximum = 5;
            }

            // Assigning a value outside Minimum..Maximum throws ArgumentOutOfRangeException, so a
            // stored count above the new cap falls back to the cap; e.g. 10 stored on a family
            // capped at 8 gives 8.
            try
            {
                numEsp.Value = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroEspansioni));
            }
            catch
            {
                numEsp.Value = numEsp.Maximum;
            }

            // Setting Value fires numEsp_ValueChanged only when the value changes; this call makes
            // sure Next is judged even when the value stays the same.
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

        private void numEsp_ValueChanged(object sender, EventArgs e)
        {
            // The count is stored first because CheckValori reads it back from frmWix, not from
            // numEsp.
            frmWix.SetValue(WixardMain.ValuesKey.NumeroEspansioni, numEsp.Value.ToString());

            // Surplus boxes are removed from the end, so the remaining slots keep their indices;
            // e.g. going from 5 to 3 drops slots 3 and 4.
            while (flowPnl.Controls.Count > numEsp.Value)
            {
                flowPnl.Controls.RemoveAt(flowPnl.Controls.Count - 1);
            }

            while (flowPnl.Controls.Count < numEsp.Value)
            {
                // The new slot's index equals the current control count, so slots are numbered 0,
                // 1, 2 in panel order.
                Control ctrl = AddEspCtrl(flowPnl.Controls.Count);
                flowPnl.Controls.Add(ctrl);
            }

            CheckValori();
        }

        private Control AddEspCtrl(int nk)
        {
            GroupBox grp = new GroupBox();
            ComboBox cmb = new ComboBox();
            cmb.Dock = DockStyle.Fill;
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;

            grp.Width = 200;
            grp.Height = 80;
            // The title numbers slots from 1, while the stored key uses the index from 0.
            grp.Text = _TL("Scegli il modello per l'espansione") + " " + (nk + 1);
            // The slot index travels in Tag so the shared handler knows which esp key to write.
            cmb.Tag = nk;
            LoadEspValue(cmb);
            // LoadEspValue has already attached the selection handler, so restoring a stored
            // choice here fires it, writes the same code back and reruns CheckValori before the
            // box is in the panel.
            string s_sel = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroEspansioniSub, "esp" + nk);
            foreach (CmbItem itmE in cmb.Items)
            {
                // Stored values are strings, so keys are compared through ToString; with no match
                // the combo stays unselected.
                if (itmE.chiave.ToString() == s_sel)
                {
                    cmb.SelectedItem = itmE;
                }
            }

            grp.Controls.Add(cmb);

            return grp;
        }

        private void LoadEspValue(ComboBox cmb)
        {
            // Fenice is tested before Capture and Raptor/Esprit, so a central with several of
            // these flags gets the first matching list.
            if (frmWix.isFenice)
            {
                cmb.Items.Add(new CmbItem(1, frmWix.GetNomeEspansione(1)));
                cmb.Items.Add(new CmbItem(20, frmWix.GetNomeEspansione(20)));
            }else if (frmWix.isCapture)
            {
                cmb.Items.Add(new CmbItem(0, frmWix.GetNomeEspansione(0)));
                cmb.Items.Add(new CmbItem(1, frmWix.GetNomeEspansione(1)));
                cmb.Items.Add(new CmbItem(2, frmWix.GetNomeEspansione(2)));
                cmb.Items.Add(new CmbItem(9, frmWix.GetNomeEspansione(9)));
                cmb.Items.Add(new CmbItem(13, frmWix.GetNomeEspansione(13)));
                cmb.Items.Add(new CmbItem(20, frmWix.GetNomeEspansione(20)));
                cmb.Items.Add(new CmbItem(21, frmWix.GetNomeEspansione(21)));
                cmb.Items.Add(new CmbItem(24, frmWix.GetNomeEspansione(24)));
                cmb.Items.Add(new CmbItem(25, frmWix.GetNomeEspansione(25)));
            }
            else if (frmWix.isRaptor ||frmWix.isEsprit)
            {
                cmb.Items.Add(new CmbItem(10, frmWix.GetNomeEspansione(10)));
                // Code 11 is left out for Esprit and RaptorLC; code 13 is left out only for
                // Esprit.
                if (!frmWix.isEsprit && !frmWix.isRaptorLC)
                {
                    cmb.Items.Add(new CmbItem(11, frmWix.GetNomeEspansione(11)));
                }
                if (!frmWix.isEsprit)
                {
                    cmb.Items.Add(new CmbItem(13, frmWix.GetNomeEspansione(13)));
                }

                cmb.Items.Add(new CmbItem(20, frmWix.GetNomeEspansione(20)));
                cmb.Items.Add(new CmbItem(21, frmWix.GetNomeEspansione(21)));
            }
            else
            {
                cmb.Items.Add(new CmbItem(1, frmWix.GetNomeEspansione(1)));
                cmb.Items.Add(new CmbItem(2, frmWix.GetNomeEspansione(2)));
                cmb.Items.Add(new CmbItem(9, frmWix.GetNomeEspansione(9)));
                cmb.Items.Add(new CmbItem(13, frmWix.GetNomeEspansione(13)));
                cmb.Items.Add(new CmbItem(16, frmWix.GetNomeEspansione(16)));
                cmb.Items.Add(new CmbItem(17, frmWix.GetNomeEspansione(17)));
                cmb.Items.Add(new CmbItem(18, frmWix.GetNomeEspansione(18)));
                cmb.Items.Add(new CmbItem(24, frmWix.GetNomeEspansione(24)));
                cmb.Items.Add(new CmbItem(25, frmWix.GetNomeEspansione(25)));
            }
            // The handler is attached once per combo, after its items are in place.
            cmb.SelectedIndexChanged += cmb_SelectedIndexChanged;
        }

        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox) sender;
            // The Tag holds the slot index set in AddEspCtrl.
            int nk = QConvert.GetIntOrZero(cmb.Tag);
            int nv = 0;

            // With nothing selected, the slot is stored as 0.
            if (cmb.SelectedItem != null)
            {
                nv = (int) ((CmbItem) cmb.SelectedItem).chiave;
            }

            frmWix.SetSubValue(WixardMain.ValuesKey.NumeroEspansioniSub, "esp" + nk, nv.ToString());

            CheckValori();
        }

        private void CheckValori()
        {
            // Reads the count from frmWix, so numEsp_ValueChanged must have stored it before this
            // runs.
            int nEsp = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroEspansioni));
            int nEspSatut = 0;
            int nEspHpv = 0;
            int nEspXSat485 = 0;
            int nEspPwcpt = 0;
            int nEspC8 = 0;
            int nEspXSatWS4 = 0;

            // True while every slot seen so far is code 10; it turns false at the first other
            // code.
            bool XSatWS4Tutte = true;
            // Raptor only: set once a 13, 21 or 20 has been seen.
            bool altreEps = false;
            bool ricevitoriRVS = false;

            // Slots are checked in order with running counts, so the first slot that breaks a rule
            // is the one reported; each failure disables Next, shows at most one message and
            // stops. With a count of 0 the loop is skipped and Next is enabled.
            for (int nk = 0; nk < nEsp; nk++)
            {
                string s_esp = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroEspansioniSub, "esp" + nk);
                if (s_esp == "24")
                {
                    nEspSatut++;
                }

                if (s_esp == "25")
                {
                    nEspHpv++;
                }

                if (s_esp == "13")
                {
                    nEspXSat485++;
                }

                if (s_esp == "21")
                {
                    nEspPwcpt++;
                }

                if (s_esp == "20")
                {
                    nEspC8++;
                }

                if (s_esp == "10")
                {
                    nEspXSatWS4++;
                }

                // A slot whose stored value is an empty string blocks Next without a message.
                if (s_esp == "")
                {
                    frmWix.SetNextButtonStatus(false);
                    return;
                }

                // Code 10 must form a leading run: e.g. 10, 20, 10 fails at slot 2 because slot 1
                // already cleared XSatWS4Tutte.
                if (!XSatWS4Tutte && s_esp == "10")
                {
                    frmWix.SetNextButtonStatus(false);
                    MessageBox.Show(_TL("XSat WS4 Video deve apparire prima delle periferische di altro tipo"),
                        _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (s_esp != "10")
                {
                    XSatWS4Tutte = false;
                }

                // On Raptor, code 11 is accepted only in slot 0.
                if (frmWix.isRaptor && nk > 0 && s_esp == "11")
                {
                    frmWix.SetNextButtonStatus(false);
                    MessageBox.Show(_TL("Il satellite RVS può comparire solo nella prima posizione"),
                        _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (frmWix.isRaptor && nk == 0 && s_esp == "11")
                {
                    ricevitoriRVS = true;
                }

                if (frmWix.isRaptor && nk > 0 && ricevitoriRVS && s_esp == "10")
                {
                    frmWix.SetNextButtonStatus(false);
                    MessageBox.Show(_TL("XSat WS4 Video deve apparire prima delle periferische di altro tipo"),
                        _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // On Raptor, 13, 21 and 20 share one place: e.g. 10, 13, 21 fails at slot 2
                // because slot 1 set altreEps.
                if (frmWix.isRaptor && altreEps)
                {
                    if (s_esp == "13" || s_esp == "21" || s_esp == "20")
                    {
                        frmWix.SetNextButtonStatus(false);
                        MessageBox.Show(_TL("Si può collegare una sola espansione tra XGSM485, PWCPT e C8"),
                            _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

                if (frmWix.isRaptor && !altreEps)
                {
                    if (s_esp == "13" || s_esp == "21" || s_esp == "20")
                    {
                        altreEps = true;
                    }
                }
                // For any central family, codes 24 and 25 may not both appear, and 25 may appear
                // at most once.
                if (nEspSatut > 0 && nEspHpv > 0)
                {
                    frmWix.SetNextButtonStatus(false);
                    MessageBox.Show(_TL("Non è possibile impostare due periferiche HP e HP Virtuale"), _TL("Attenzione"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (nEspHpv > 1)
                {
                    frmWix.SetNextButtonStatus(false);
                    MessageBox.Show(_TL("Non è possibile impostare due o più periferiche XsatHPVirtual"), _TL("Attenzione"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (frmWix.isRaptor && nEspXSat485 > 1)
                {
                    frmWix.SetNextButtonStatus(false);
                    MessageBox.Show(_TL("Non è possibile impostare due o più periferiche XGSM485"), _TL("Attenzione"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (frmWix.isRaptor && nEspPwcpt > 1)
                {
                    frmWix.SetNextButtonStatus(false);
                    MessageBox.Show(_TL("Non è possibile impostare due o più periferiche PWCPT"), _TL("Attenzione"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (frmWix.isRaptor && nEspC8 > 1)
                {
                    frmWix.SetNextButtonStatus(false);
                    MessageBox.Show(_TL("Non è possibile impostare due o più periferiche C8"), _TL("Attenzione"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // On Raptor, more than four slots of code 10 are rejected.
                if (frmWix.isRaptor && nEspXSatWS4 > 4)
                {
                    frmWix.SetNextButtonStatus(false);
                    MessageBox.Show(_TL("Non è possibile impostare più di 4 periferiche XSat WS4 Video"), _TL("Attenzione"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            // Reached only when every slot passed all the checks.
            frmWix.SetNextButtonStatus(true);
        }
    }
}
