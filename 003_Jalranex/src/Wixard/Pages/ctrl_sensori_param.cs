using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bik3;
using CoreLib.EEProm;
using static CoreLib.Class.Utils;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// Model and settings of one wireless zone, on a tab of pageSensoriWParam. ns is the zone
    /// index on Xtream and Capture and the terminal on Raptor and Esprit, as the image builders
    /// read it: the model goes to SensType "type_{ns}", each setting to SensParam
    /// "param_{ns}_{control name}" as the value whose bits the builders copy.
    /// </summary>
    public class ctrl_sensori_param : UserControl
    {
        WixardMain frmWix;
        Dictionary<WixardMain.ValuesKey, string> ht_value;
        int ns;

        ComboBox cmbTipoSensoreRadio;
        FlowLayoutPanel pnlParam;
        Dictionary<Int32, BITMAP32> HT_SENSORI_PARAM;
        /// <summary>
        /// Each setting's bit in the model's capability bitmap (as in Bik3's zone editor); -1 is
        /// the Raptor repeater, shown on Raptor only.
        /// </summary>
        Dictionary<Control, int> bit_param = new Dictionary<Control, int>();

        private string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public ctrl_sensori_param(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value, int ns)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            this.ns = ns;

            // The radio sensors and their codes are the same on every family; Bik3's tables list
            // them and need a library's parameters for their texts.
            if (Bik3Class.mainP == null)
                Bik3Class.mainP = Xtream.XtreamClass.mainP ?? Raptor.RaptorClass.mainP;
            HT_SENSORI_PARAM = Bik3Class.GetParametriSensoriWireless();

            cmbTipoSensoreRadio = new ComboBox();
            cmbTipoSensoreRadio.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTipoSensoreRadio.Width = 300;
            cmbTipoSensoreRadio.Name = "cmbTipoSensoreRadio";
            pnlParam = new FlowLayoutPanel();
            pnlParam.Dock = DockStyle.Fill;
            pnlParam.FlowDirection = FlowDirection.TopDown;
            pnlParam.AutoScroll = true;
            Controls.Add(pnlParam);
            AddParam(_TL("Modello sensore"), cmbTipoSensoreRadio, -2);

            AddCheck("chkZoneWAcc", "Abilita accelerometro", 0);
            AddCheck("chkZoneWRIspBatt", "Risparmio batteria", 1);
            AddCombo("cmbZoneWSensAnt", "Sensibilità antimascheramento", 2, new int[] { 0, 16, 32, 48 }, "OFF", "50%", "75%", "100%");
            AddCombo("cmbZoneWAllInfSens", "Sensibilità infrarosso", 3, new int[] { 0, 8 }, _TL("Alta"), _TL("Bassa"));
            AddCombo("cmbZoneWAllInfr", "Conteggio infrarosso", 4, new int[] { 0, 4 }, _TL("Singola semionda"), _TL("Doppia semionda"));
            AddCombo("cmbZoneWSensMicro", "Sensibilità microonda", 5, new int[] { 0, 1, 2, 3 }, "100%", "75%", "50%", "25%");
            AddCheck("chkZoneWMorsm1", "Abilita morsetto M1", 6);
            AddCombo("cmbZoneWSensVibr", "Sensibilità vibrazione", 7, Passi(8, 4));
            AddCombo("cmbZoneWImpulsi", "Impulsi sensore inerziale", 8, Passi(16, 0));
            AddCheck("chkZoneWAbSensVib", "Abilita sensore vibrazione", 9);
            AddCombo("chkZoneWNumImpulsiVib", "Numero impulsi vibrazione", 10, Passi(16, 0));
            AddCheck("chkZoneWAbilitaAllarmeTemp", "Abilita allarme temperatura", 13);
            AddCheck("chkZoneWAllarmeBassaTemp", "Allarme bassa temperatura", 14);
            ComboBox offset = AddCombo("cmbZoneWOffsetTemp", "Offset temperatura", 15, new int[0]);
            for (int i = -31; i <= 31; i++)
                offset.Items.Add(new CmbItem(i, (i / 10.0).ToString("0.0") + "°"));
            ComboBox soglia = AddCombo("cmbZoneWSogliaAllarmeTemp", "Soglia allarme temperatura", 16, new int[0]);
            for (int i = -127; i <= 127; i++)
                soglia.Items.Add(new CmbItem(i, i + "°"));
            AddCombo("cmbZoneWSensTastRip", "Ripetitore", -1, new int[] { 0, 8, 9, 10, 11 }, _TL("Non associato"), "RPT WS4 1", "RPT WS4 2", "RPT WS4 3", "RPT WS4 4");

            // Stored settings are shown as they are; one never stored reads 0, as the builders
            // read it.
            foreach (Control c in bit_param.Keys)
            {
                string val = frmWix.GetSubValue(WixardMain.ValuesKey.SensParam, ParamKey(c));
                if (c is CheckBox)
                {
                    ((CheckBox)c).Checked = val == "1";
                    ((CheckBox)c).CheckedChanged += new EventHandler(param_Changed);
                }
                else
                {
                    ComboBox cmb = (ComboBox)c;
                    foreach (CmbItem ci in cmb.Items)
                        if ((int)ci.chiave == CalvaTix.QConvert.GetIntOrZero(val))
                            cmb.SelectedItem = ci;
                    cmb.SelectedIndexChanged += new EventHandler(param_Changed);
                }
            }

            string tipo = frmWix.GetSubValue(WixardMain.ValuesKey.SensType, "type_" + ns);
            Dictionary<Int32, string> nomi = Bik3Class.GetNomiSensoriWireless();
            foreach (int k in nomi.Keys)
            {
                int i = cmbTipoSensoreRadio.Items.Add(new CmbItem(k, nomi[k]));
                if (tipo == k.ToString())
                    cmbTipoSensoreRadio.SelectedIndex = i;
            }
            // A model not in the list shows the first entry ("Nessuno"); the handler runs once by
            // hand so the stored type and the visible settings match the combo.
            if (cmbTipoSensoreRadio.SelectedIndex < 0 && cmbTipoSensoreRadio.Items.Count > 0)
                cmbTipoSensoreRadio.SelectedIndex = 0;
            cmbTipoSensoreRadio.SelectedIndexChanged += new EventHandler(cmbTipoSensoreRadio_SelectedIndexChanged);
            cmbTipoSensoreRadio_SelectedIndexChanged(cmbTipoSensoreRadio, null);
        }

        static int[] Passi(int n, int shift)
        {
            int[] ret = new int[n];
            for (int i = 0; i < n; i++)
                ret[i] = i << shift;
            return ret;
        }

        void AddParam(string testo, Control ctrl, int bit)
        {
            Label lbl = new Label();
            lbl.Text = testo;
            lbl.AutoSize = true;
            pnlParam.Controls.Add(lbl);
            pnlParam.Controls.Add(ctrl);
            ctrl.Tag = lbl;
            if (bit != -2)
                bit_param.Add(ctrl, bit);
        }

        void AddCheck(string nome, string testo, int bit)
        {
            CheckBox chk = new CheckBox();
            chk.Name = nome;
            chk.Text = _TL(testo);
            chk.AutoSize = true;
            pnlParam.Controls.Add(chk);
            bit_param.Add(chk, bit);
        }

        /// <summary>
        /// Items are the values as the builders mask them; with no texts given, step i shows
        /// as i+1.
        /// </summary>
        ComboBox AddCombo(string nome, string testo, int bit, int[] valori, params string[] testi)
        {
            ComboBox cmb = new ComboBox();
            cmb.Name = nome;
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Width = 200;
            for (int i = 0; i < valori.Length; i++)
                cmb.Items.Add(new CmbItem(valori[i], testi.Length > i ? testi[i] : (i + 1).ToString()));
            AddParam(_TL(testo), cmb, bit);
            return cmb;
        }

        string ParamKey(Control c)
        {
            return "param_" + ns + "_" + c.Name;
        }

        private void param_Changed(object sender, EventArgs e)
        {
            string val;
            if (sender is CheckBox)
                val = ((CheckBox)sender).Checked ? "1" : "0";
            else
                val = ((CmbItem)((ComboBox)sender).SelectedItem).chiave.ToString();
            frmWix.SetSubValue(WixardMain.ValuesKey.SensParam, ParamKey((Control)sender), val);
        }

        /// <summary>
        /// Stores the model and shows only the settings it has; a model with no bitmap has none.
        /// </summary>
        private void cmbTipoSensoreRadio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTipoSensoreRadio.SelectedItem == null)
                return;
            int tipo = (int)((CmbItem)cmbTipoSensoreRadio.SelectedItem).chiave;
            frmWix.SetSubValue(WixardMain.ValuesKey.SensType, "type_" + ns, tipo.ToString());
            foreach (Control c in bit_param.Keys)
            {
                int bit = bit_param[c];
                bool visibile = bit == -1 ? frmWix.isRaptor : HT_SENSORI_PARAM.ContainsKey(tipo) && HT_SENSORI_PARAM[tipo].GetAt(bit);
                c.Visible = visibile;
                if (c.Tag is Label)
                    ((Label)c.Tag).Visible = visibile;
            }
        }
    }
}
