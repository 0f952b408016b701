/*
 * SetParams fills the fields from the wizard's customer code and lists the centrali rows. It
 * preselects the wizard's panel or, if none is set, the one stored with the customer. Next stays
 * disabled until a panel is selected. OnNext writes the fields and the panel to clienti, then
 * stores the code padded to six digits and the panel in the wizard values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CalvaTix.QDB3;
using static CoreLib.Class.Utils;
using QConvert = CalvaTix.QConvert;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// The customer's data (the clienti row the summary prints) and the panel to program: a row
    /// of centrali, stored as CodiceCentrale and VersioneCentrale. Next writes the customer,
    /// creating it (with the next free code) when the wizard started a new one, and for a known
    /// customer whose panel changes loads the programming last saved for that panel.
    /// </summary>
    public class pageAnagraficaCliente : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private Label lblAnagrafica;
        private TableLayoutPanel tblCampi;
        private TextBox txtNome;
        private TextBox txtIndirizzo;
        private TextBox txtCitta;
        private TextBox txtTelefono;
        private ComboBox cmbCentrale;

        string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageAnagraficaCliente()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            QParam p = new QParam();
            // A padded code such as "000042" parses to 42. No code gives 0, which matches no row,
            // so the fields stay empty.
            p.Add("codice", QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.CodiceCliente)));
            // Uses the same "code~version" form as the item keys below.
            string scelta = frmWix.GetValue(WixardMain.ValuesKey.CodiceCentrale) + "~" + frmWix.GetValue(WixardMain.ValuesKey.VersioneCentrale);
            using (QDB q = new QDB())
            {
                q.SetQuery("select * from clienti where codice=@codice", p, "cliente");
                if (q.GetDataTable("cliente").Rows.Count > 0)
                {
                    txtNome.Text = q.GetRecordString("cliente", 0, "nome");
                    txtIndirizzo.Text = q.GetRecordString("cliente", 0, "indirizzo");
                    txtCitta.Text = q.GetRecordString("cliente", 0, "citta");
                    txtTelefono.Text = q.GetRecordString("cliente", 0, "telefono");
                    // A panel already chosen in the wizard takes precedence over the one on the
                    // customer row.
                    if (frmWix.GetValue(WixardMain.ValuesKey.CodiceCentrale) == "")
                        scelta = q.GetRecordString("cliente", 0, "codice_centrale") + "~" + q.GetRecordString("cliente", 0, "versione");
                }
                q.SetQuery("select codice, versione, descrizione from centrali order by codice, versione");
                foreach (DataRow r in q.GetDataTable().Rows)
                {
                    string chiave = r["codice"] + "~" + r["versione"];
                    int i = cmbCentrale.Items.Add(new CmbItem(chiave, r["descrizione"] + " (" + r["codice"] + " / " + r["versione"] + ")"));
                    if (chiave == scelta)
                        cmbCentrale.SelectedIndex = i;
                }
            }
            cmbCentrale.SelectedIndexChanged += delegate { frmWix.SetNextButtonStatus(true); };

            frmWix.SetPrevButtonStatus(true);
            // With no matching panel, Next stays off until a choice is made, so OnNext runs with a
            // selected item.
            frmWix.SetNextButtonStatus(cmbCentrale.SelectedIndex >= 0);
        }

        public bool OnNext()
        {
            // Every centrali key has both parts: "12~3" gives "12" and "3".
            string[] cv = ((CmbItem)cmbCentrale.SelectedItem).chiave.ToString().Split('~');
            int codice = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.CodiceCliente));
            QParam p = new QParam();
            p.Add("nome", txtNome.Text);
            p.Add("indirizzo", txtIndirizzo.Text);
            p.Add("citta", txtCitta.Text);
            p.Add("telefono", txtTelefono.Text);
            p.Add("codice_centrale", QConvert.GetIntOrZero(cv[0]));
            p.Add("versione", QConvert.GetIntOrZero(cv[1]));
            using (QDB q = new QDB())
            {
                bool ok;
                // Code 0 means the wizard started a new customer. The new code is the highest plus
                // one, e.g. 41 gives 42.
                if (codice == 0)
                {
                    q.SetQuery("select max(codice) from clienti");
                    codice = q.GetRecordInteger(0, 0) + 1;
                    p.Add("codice", codice);
                    ok = q.Insert("clienti", p);
                }
                else
                {
                    p.Add("codice", codice);
                    ok = q.Update("clienti", p, "where codice=@codice");
                }
                if (!ok)
                {
                    MessageBox.Show(_TL("Errore nel salvataggio del cliente") + "\n" + q.GetLastErrorString(), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // Compared before the values are overwritten, and on the code only, so a change of
            // version alone does not reload the programming.
            bool nuova_centrale = frmWix.GetValue(WixardMain.ValuesKey.CodiceCentrale) != cv[0];
            // Stored padded, e.g. 42 becomes "000042".
            frmWix.SetValue(WixardMain.ValuesKey.CodiceCliente, codice.ToString().PadLeft(6, '0'));
            frmWix.SetValue(WixardMain.ValuesKey.CodiceCentrale, cv[0]);
            frmWix.SetValue(WixardMain.ValuesKey.VersioneCentrale, cv[1]);
            if (nuova_centrale)
                frmWix.LoadFromDb();
            return true;
        }

        public bool OnPrev()
        {
            // Going back saves nothing.
            return true;
        }

        /// <summary>
        /// Adds the label and then the box to the two-column table, so each pair shares a row.
        /// MaxLength caps the input, e.g. 40 characters for the name.
        /// </summary>
        private TextBox AddCampo(string testo, string nome, int lunghezza)
        {
            TextBox txt = new TextBox();
            txt.Name = nome;
            txt.MaxLength = lunghezza;
            txt.Width = 300;
            Label lbl = new Label();
            lbl.Text = testo;
            lbl.AutoSize = true;
            tblCampi.Controls.Add(lbl);
            tblCampi.Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// tblCampi has to be created before the AddCampo calls, because they add to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAnagrafica = new Label();
            this.tblCampi = new TableLayoutPanel();
            this.cmbCentrale = new ComboBox();
            this.SuspendLayout();
            this.lblAnagrafica.Dock = DockStyle.Top;
            this.lblAnagrafica.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblAnagrafica.Name = "lblAnagrafica";
            this.lblAnagrafica.Size = new System.Drawing.Size(653, 48);
            this.lblAnagrafica.Text = "Dati del cliente e centrale da programmare";
            this.tblCampi.ColumnCount = 2;
            this.tblCampi.Location = new System.Drawing.Point(8, 60);
            this.tblCampi.Name = "tblCampi";
            this.tblCampi.Size = new System.Drawing.Size(640, 360);
            this.txtNome = AddCampo("Nome", "txtNome", 40);
            this.txtIndirizzo = AddCampo("Indirizzo", "txtIndirizzo", 40);
            this.txtCitta = AddCampo("Città", "txtCitta", 30);
            this.txtTelefono = AddCampo("Telefono", "txtTelefono", 20);
            this.cmbCentrale.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCentrale.Name = "cmbCentrale";
            this.cmbCentrale.Width = 300;
            this.tblCampi.Controls.Add(new Label { Text = "Tipo centrale", AutoSize = true });
            this.tblCampi.Controls.Add(this.cmbCentrale);
            this.Controls.Add(this.tblCampi);
            this.Controls.Add(this.lblAnagrafica);
            this.Name = "pageAnagraficaCliente";
            this.Size = new System.Drawing.Size(653, 431);
            this.ResumeLayout(false);
        }
    }
}
