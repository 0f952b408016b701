/*
 * Edits the settings of one telephone number, storing every change in the TelParam value of the
 * WixardMain form under sub-keys ending in ntel (num, account, proto, cal, cgu, cas, cet). The
 * constructor loads the stored number and account, then fills the protocol list and the four send
 * flags. Each control event writes its change back through SetSubValue as it happens. Visibility
 * is layered: a non-empty number shows the protocol list, a selected protocol shows the send
 * options, and only CID or SIA also show the account group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    public partial class ctrl_telefonico : UserControl
    {

        /// <summary>
        /// Returns the text in the current language, looked up through the program-wide language
        /// manager.
        /// </summary>
        private string _TL(string s)
        {
            return Jalranex.Program.gestoreLingua.GetStaticTranslation(s);
        }

        WixardMain frmWix;
        Dictionary<WixardMain.ValuesKey, string> ht_value;
        /// <summary>
        /// Suffix added to every sub-key, so several instances can keep separate numbers inside the
        /// same TelParam value.
        /// </summary>
        int ntel;

        public ctrl_telefonico()
        {
            InitializeComponent();
        }

        public ctrl_telefonico(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value, int ntel)
        {

            this.frmWix = frmWix;
            this.ht_value = ht_value;
            this.ntel = ntel;

            InitializeComponent();

            // Setting the text fires txtNum_TextChanged, which writes the number back and shows
            // the protocol list only when it is not empty.
            txtNum.Text = frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "num" + ntel);
            txtAccount.Text = frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "account" + ntel);

            // When InitProto selects the stored protocol, cmbProto_SelectedIndexChanged shows the
            // send options and, for CID or SIA, the account group.
            InitProto();
            InitComunicazione();
            InitProtoVigilanza();
        }

        private void InitProtoVigilanza()
        {
        }

        public void InitProto()
        {
            // The Sms item is added only when the TelefonicoGsm value is exactly "1".
            bool gsm = (frmWix.GetValue(WixardMain.ValuesKey.TelefonicoGsm) == "1");

            cmbProto.Items.Add(new CoreLib.Class.Utils.CmbItem("CID", _TL("Contact ID")));
            cmbProto.Items.Add(new CoreLib.Class.Utils.CmbItem("SIA", _TL("SIA")));
            cmbProto.Items.Add(new CoreLib.Class.Utils.CmbItem("VOC", _TL("Vocale")));
            if (gsm) cmbProto.Items.Add(new CoreLib.Class.Utils.CmbItem("SMS", _TL("Sms")));

            cmbProto.SelectedIndex = -1;

            // If the stored key matches no item, for example "SMS" with GSM off, nothing is
            // selected and the dependent groups stay hidden.
            var val = frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "proto" + ntel);
             
            foreach (CoreLib.Class.Utils.CmbItem c in cmbProto.Items)
            {
                if (c.chiave.ToString() == val)
                    cmbProto.SelectedItem = c;
            }
        }

        private void InitComunicazione()
        { 
            var proto = frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "proto" + ntel);
            // An empty stored protocol is treated as VOC for the defaults below; the combo itself
            // stays unselected.
            if (proto == "") proto = "VOC";


            // Each flag is "1" or "0"; an empty value gets a default by protocol: VOC turns on cal
            // and cgu, SMS also cet, CID and SIA cal, cgu and cas, and anything else stays off.
            // Example: proto "CID" with no stored flags checks Allarme, Guasti and Acceso/Spento
            // and leaves Evento telefonico unchecked.
            var val_cal = frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "cal" + ntel);
            var val_cgu = frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "cgu" + ntel);
            var val_cas = frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "cas" + ntel);
            var val_cet = frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "cet" + ntel);


            //1= abilitato su chiamata vocale - abilitato su sms non significa nulla su vocale 0 altrimenti non chiama - CORREZIONE ABILITATO DI DEFAULT
            if (val_cal == "" && proto == "VOC") val_cal = "1";
            if (val_cgu == "" && proto == "VOC") val_cgu = "1";

            if (val_cal == "" && proto == "SMS") val_cal = "1";
            if (val_cgu == "" && proto == "SMS") val_cgu = "1";
            if (val_cet == "" && proto == "SMS") val_cet = "1";
            
            if (val_cal == "") if (proto == "CID" || proto == "SIA") val_cal = "1";
            if (val_cgu == "") if (proto == "CID" || proto == "SIA") val_cgu = "1";
            if (val_cas == "") if (proto == "CID" || proto == "SIA") val_cas = "1";

            // Checking a box fires its CheckedChanged handler, which stores "1", so the defaults
            // applied here are written back; boxes left unchecked fire nothing and store nothing.
            chkComAll.Checked = (val_cal == "1");
            chkComGuasti.Checked = (val_cgu == "1");
            chkComAccSp.Checked = (val_cas == "1");
            chkComEvtTel.Checked = (val_cet == "1");
        }

        private void cmbProto_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            ComboBox cmb = (ComboBox)sender;
            // A null selection, reached when the number is cleared, hides every dependent control
            // and leaves the stored proto unchanged.
            if (cmb.SelectedItem != null)
            {
                grpComunica.Show();
                lblInfoTel.Show();
                lblInfoTel.BringToFront();

                var cmbItem = (CoreLib.Class.Utils.CmbItem)cmb.SelectedItem;
                frmWix.SetSubValue(WixardMain.ValuesKey.TelParam, "proto" + ntel,cmbItem.chiave.ToString());

                // The account group is shown for CID and SIA only.
                if (cmbItem.chiave.ToString() == "CID" || cmbItem.chiave.ToString() == "SIA")
                    grpCode.Visible = true;
                else
                    grpCode.Visible = false;
            }
            else
            {
                grpComunica.Hide();
                grpCode.Hide();
                lblInfoTel.Hide();
            }

        }

        private void txtNum_TextChanged(object sender, EventArgs e)
        {
            // The number is saved on every keystroke, not when focus leaves.
            frmWix.SetSubValue(WixardMain.ValuesKey.TelParam, "num" + ntel,txtNum.Text);
            lblProto.Visible = (txtNum.Text != "");
            cmbProto.Visible = (txtNum.Text != "");

            // Clearing the selection lets cmbProto_SelectedIndexChanged hide the send options and
            // the account group.
            if (txtNum.Text == "")
                cmbProto.SelectedIndex = -1;
        }

        private void txtAccount_TextChanged(object sender, EventArgs e)
        {
             
        }

        #region comunica
        private void chkComAll_CheckedChanged( object sender, EventArgs e )
        {
            frmWix.SetSubValue(WixardMain.ValuesKey.TelParam, "cal" + ntel,chkComAll.Checked?"1":"0");
        }

        private void chkComGuasti_CheckedChanged( object sender, EventArgs e )
        {
            frmWix.SetSubValue(WixardMain.ValuesKey.TelParam, "cgu" + ntel, chkComGuasti.Checked ? "1" : "0");
        }

        private void chkComAccSp_CheckedChanged( object sender, EventArgs e )
        {
            frmWix.SetSubValue(WixardMain.ValuesKey.TelParam, "cas" + ntel, chkComAccSp.Checked ? "1" : "0");
        }

        private void chkComEvtTel_CheckedChanged( object sender, EventArgs e )
        {
            frmWix.SetSubValue(WixardMain.ValuesKey.TelParam, "cet" + ntel, chkComEvtTel.Checked ? "1" : "0");
        }
        #endregion

        #region account
        private void txtAccount_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Only digits and backspace get through; with MaxLength 6 from the designer the
            // account holds at most six digits.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
                e.Handled = true;
        }

        private void txtAccount_Leave( object sender, EventArgs e )
        {
            // Stored only when focus leaves, left-padded with zeros to six characters: "123"
            // becomes "000123" and an empty box becomes "000000"; the box keeps its unpadded text.
            string val = txtAccount.Text.PadLeft(6, '0');
                frmWix.SetSubValue(WixardMain.ValuesKey.TelParam, "account" + ntel, val);
        }
        #endregion
    }
}
