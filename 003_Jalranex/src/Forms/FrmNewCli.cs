/*
 * Builds a customer form from the column definitions of the clienti table, one label and one
 * control per column, filled from that customer's row, and writes the values back. The
 * parameterless constructor opens a new customer whose code is one above the highest stored code.
 * The other constructor shows or edits an existing customer. Panel columns become drop-downs whose
 * item keys join a centrali code and version as "code~version", and Salva splits that key back
 * into two columns. Both buttons return to the preview state through the shared state manager;
 * Salva does so only when the write succeeds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CalvaTix.QDB3;
using Jalranex.Class;
using static CoreLib.Class.Utils;
using QConvert = CalvaTix.QConvert;

namespace Jalranex.Forms
{
    /// <summary>
    /// Anagrafica di un cliente sulle colonne del def di clienti: nuovo, mostra (sola lettura) o
    /// modifica. Ogni coppia codice_centrale[N]/versione[N] si sceglie tra le righe di centrali.
    /// </summary>
    public class FrmNewCli : Form
    {
        /// <summary>
        /// Prefix of the panel columns. The text after it names the matching versione column, e.g.
        /// codice_centrale2 pairs with versione2.
        /// </summary>
        const string CENTRALE = "codice_centrale";

        /// <summary>
        /// Set only by the parameterless constructor, so Salva inserts instead of updating.
        /// </summary>
        bool nuovo = false;
        int codiceCliente;
        /// <summary>
        /// Column name to its editing control, filled by the constructor and read by Salva; Salva
        /// saves only the columns listed here.
        /// </summary>
        Dictionary<string, Control> campi = new Dictionary<string, Control>();

        static string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        static string Par(string nome)
        {
            return (GlobalQDB.Driver == QDB.DRIVERS.MYSQL5 ? "?" : "@") + nome;
        }

        /// <summary>
        /// Chains with code 0 and editing on, so the controls start from an empty customer query
        /// and the code field stays enabled.
        /// </summary>
        public FrmNewCli() : this(0, true)
        {
            nuovo = true;
            using (QDB q = new QDB())
            {
                // The next code is the highest plus one: with 41 stored, the field shows 42.
                q.SetQuery("select max(codice) from clienti");
                campi["codice"].Text = (q.GetRecordInteger(0, 0) + 1).ToString();
            }
        }

        public FrmNewCli(int codiceCliente, bool modifica)
        {
            this.codiceCliente = codiceCliente;
            Name = "FrmNewCli";
            Text = "Cliente";
            TableLayoutPanel tbl = new TableLayoutPanel { Name = "tblCampi", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            FlowLayoutPanel pnl = new FlowLayoutPanel { Name = "pnlPulsanti", Dock = DockStyle.Bottom, Height = 40 };

            QParam p = new QParam();
            p.Add("codice", codiceCliente);
            using (QDB q = new QDB())
            {
                // The panel list goes into its own named table, so the GetRecordString(0, ...)
                // calls below read the customer row from the next query.
                q.SetQuery("select codice, versione, descrizione from centrali order by codice, versione", "centrali");
                q.SetQuery("select * from clienti where codice=" + Par("codice"), p);

                // A missing definition gives an empty list, and the form then shows only its
                // buttons.
                foreach (DefRow d in Program.defIN.GetDefInfo("clienti") ?? new ArrayList())
                {
                    // Columns with no length in either definition are skipped. Versione columns
                    // get no control of their own, since each travels with its codice_centrale
                    // column.
                    if ((d.length == 0 && d.destlen == 0) || d.name.StartsWith("versione"))
                        continue;
                    Control c;
                    if (d.name.StartsWith(CENTRALE))
                    {
                        ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
                        // The first item has the empty key and means no panel; Salva stores null
                        // for it.
                        cmb.Items.Add(new CmbItem("", ""));
                        // The stored pair uses the same "code~version" form as the item keys, so
                        // an equal key selects that item.
                        string scelta = q.GetRecordString(0, d.name) + "~" + q.GetRecordString(0, "versione" + d.name.Substring(CENTRALE.Length));
                        foreach (DataRow r in q.GetDataTable("centrali").Rows)
                        {
                            string chiave = r["codice"] + "~" + r["versione"];
                            int i = cmb.Items.Add(new CmbItem(chiave, r["descrizione"] + " (" + r["codice"] + " / " + r["versione"] + ")"));
                            if (chiave == scelta)
                                cmb.SelectedIndex = i;
                        }
                        // A stored pair missing from centrali, or no stored pair, falls back to
                        // the empty item.
                        if (cmb.SelectedIndex < 0)
                            cmb.SelectedIndex = 0;
                        c = cmb;
                    }
                    else
                        c = new TextBox { Text = q.GetRecordString(0, d.name), MaxLength = d.destlen > 0 ? d.destlen : d.length, Width = 300 };
                    c.Name = d.name;
                    // Controls are editable only in edit mode, and an existing customer's code
                    // stays locked, so the update's where clause still matches its row.
                    c.Enabled = modifica && !(d.name == "codice" && codiceCliente != 0);
                    campi.Add(d.name, c);
                    // With mnemonics off, underscores in column names show as written.
                    tbl.Controls.Add(new Label { Text = d.name, AutoSize = true, UseMnemonic = false });
                    tbl.Controls.Add(c);
                }
            }

            // The save button is hidden when the form is read-only.
            Button btnSalva = new Button { Name = "btnSalva", Text = "Salva", Visible = modifica };
            Button btnIndietro = new Button { Name = "btnIndietro", Text = "Indietro" };
            // On a failed save Salva has already shown the error, and the form stays open.
            btnSalva.Click += delegate { if (Salva()) FrmMain.gestoreStato.Preview(); };
            btnIndietro.Click += delegate { FrmMain.gestoreStato.Preview(); };
            pnl.Controls.Add(btnSalva);
            pnl.Controls.Add(btnIndietro);
            Controls.Add(tbl);
            Controls.Add(pnl);
        }

        /// <summary>
        /// Inserts the new customer or updates the shown one; clienti_exported_ = 0 marks it for
        /// the next synchronisation.
        /// </summary>
        public bool Salva()
        {
            QParam p = new QParam();
            // Walks the same definitions as the constructor. Columns without a control, including
            // every versione column, are skipped here and added with their panel column.
            foreach (DefRow d in Program.defIN.GetDefInfo("clienti"))
            {
                if (!campi.ContainsKey(d.name))
                    continue;
                if (d.name.StartsWith(CENTRALE))
                {
                    // The empty key splits into one part, so both columns get null; "12~3" stores
                    // 12 and 3.
                    string[] cv = ((CmbItem)((ComboBox)campi[d.name]).SelectedItem).chiave.ToString().Split('~');
                    p.Add(d.name, cv.Length > 1 ? (object)QConvert.GetIntOrZero(cv[0]) : null);
                    p.Add("versione" + d.name.Substring(CENTRALE.Length), cv.Length > 1 ? (object)QConvert.GetIntOrZero(cv[1]) : null);
                }
                else if (d.tipo == TIPO_COLONNA.N)
                    p.Add(d.name, QConvert.GetIntOrZero(campi[d.name].Text));
                else
                    p.Add(d.name, campi[d.name].Text);
            }
            p.Add("clienti_exported_", 0);
            using (QDB q = new QDB())
            {
                // The update's where clause reads the codice value collected from the form.
                bool ok = nuovo ? q.Insert("clienti", p) : q.Update("clienti", p, "where codice=" + Par("codice"));
                if (!ok)
                    MessageBox.Show(_TL("Errore nel salvataggio del cliente") + "\n" + q.GetLastErrorString(), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ok;
            }
        }

        /// <summary>
        /// Tipo centrale -> versioni eeprom conosciute (righe di centrali).
        /// </summary>
        public static Dictionary<int, List<int>> GetVersionHash()
        {
            // Rows come ordered, so each list is ascending: rows (5,1), (5,3), (7,2) give {5: [1,
            // 3], 7: [2]}.
            Dictionary<int, List<int>> versioni = new Dictionary<int, List<int>>();
            using (QDB q = new QDB())
            {
                q.SetQuery("select codice, versione from centrali order by codice, versione");
                foreach (DataRow r in q.GetDataTable().Rows)
                {
                    int codice = QConvert.GetIntOrZero(r["codice"].ToString());
                    if (!versioni.ContainsKey(codice))
                        versioni.Add(codice, new List<int>());
                    versioni[codice].Add(QConvert.GetIntOrZero(r["versione"].ToString()));
                }
            }
            return versioni;
        }
    }
}
