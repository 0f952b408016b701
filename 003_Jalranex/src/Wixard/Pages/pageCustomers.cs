/*
 * Lists the customers that can be picked in a wizard step and passes the chosen customer code on
 * to the wizard. The list is filled once, from the constructor. It uses one query over clienti,
 * centrali and log_eeprom_centrali, plus one extra query per row for the newest Type 1 or 2 log
 * entry. After SetParams hands over the WixardMain and its value dictionary, Next stays disabled
 * until a row is selected. OnNext then writes the selected code, padded to six digits, as
 * CodiceCliente.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CalvaTix;
using CalvaTix.QDB3;
using QConvert = CalvaTix.QConvert;

namespace Jalranex.Wixard.Pages
{
    public partial class pageCustomers : System.Windows.Forms.UserControl, IWixardCtrl
    {
        /// <summary>
        /// Set by SetParams; the selection handler and OnNext both use it, so they rely on
        /// SetParams having run first.
        /// </summary>
        private WixardMain frmWix;
        /// <summary>
        /// Dictionary handed in by SetParams; OnNext empties it when no real customer code is
        /// chosen.
        /// </summary>
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        public pageCustomers()
        {
            InitializeComponent();
            // The list is loaded here, before SetParams, so filling it does not need the wizard.
            LoadCustomers();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            this.frmWix.SetPrevButtonStatus(true);
            // Next starts disabled; lstCustomer_SelectedIndexChanged enables it once a row is
            // selected.
            this.frmWix.SetNextButtonStatus(false);
        }

        public bool OnNext()
        {
            string s_codCli = "";

            if (lstCustomer.SelectedItems.Count > 0)
            {
                // The first column already holds the code padded in LoadCustomers, so padding
                // again only matters for shorter text; e.g. 42 becomes 000042.
                s_codCli = lstCustomer.SelectedItems[0].SubItems[0].Text.PadLeft(6, '0');
            }

            // An all-zero or empty code clears every value collected so far; the code is still
            // written below, even when empty.
            if (s_codCli == "000000" || s_codCli == "")
            {
                ht_value.Clear();
            }

            frmWix.SetValue(WixardMain.ValuesKey.CodiceCliente, s_codCli);
            return true;
        }

        public bool OnPrev()
        {
            return true;
        }

        public void LoadCustomers()
        {
            // For each customer and central pair, builds the concatenation of both codes and their
            // latest DataOra, so only the newest log row can match.
            string s_maxDataOra = "";
            s_maxDataOra += "  select (CodiceCliente||CodiceCentrale||max(DataOra)) ";
            s_maxDataOra += "  from log_eeprom_centrali ";
            s_maxDataOra += "  group by CodiceCliente,CodiceCentrale ";

            string s_subQuery = "";
            s_subQuery += "select distinct CodiceCliente,CodiceCentrale,Versione,DataOra,Type,Versione,TimestampSincronizzazione,Descrizione ";
            s_subQuery += "from log_eeprom_centrali ";
            s_subQuery += "where (Type=1 or Type=2) ";
            // A row matches only when its own concatenated key equals one of those maxima; the
            // per-customer filters are appended later for each row.
            s_subQuery += "and (CodiceCliente||CodiceCentrale||DataOra) IN (";
            s_subQuery += s_maxDataOra;
            s_subQuery += ")";

            // Main list: customers not flagged Eliminato, joined to their central by code and
            // version and to log rows of Type 1 or 2, newest log first.
            string s_query = "select distinct Clienti.codice as codice, Nome,codice_centrale, Clienti.versione as versione, centrali.Descrizione as nome_centrale from clienti  ";
            s_query += "join centrali on(clienti.codice_centrale=centrali.Codice and clienti.versione=centrali.Versione)  ";
            s_query += "join log_eeprom_centrali on(log_eeprom_centrali.CodiceCliente=clienti.Codice) ";
            s_query += "where (Eliminato is null or Eliminato=0)  ";
            s_query += "and (log_eeprom_centrali.Type=1 or log_eeprom_centrali.Type=2) ";
            s_query += "ORDER BY log_eeprom_centrali.DataOra desc ";

            using (QDB dbData = new QDB())
            {
                lstCustomer.SuspendLayout();
                lstCustomer.Items.Clear();

                dbData.SetQuery(s_query); //del Cliente
                foreach (DataRow dr in dbData.GetDataTable().Rows)
                {
                    int nCodCentrale = QConvert.GetIntOrZero(dr["Codice_Centrale"].ToString());
                    int nCodCliente = QConvert.GetIntOrZero(dr["Codice"].ToString());
                    int nVersione = QConvert.GetIntOrZero(dr["Versione"].ToString());

                    string s_query2 = s_subQuery;
                    // Appends this row's customer, central and version as filters to the subquery.
                    s_query2 += "AND codiceCliente=" + nCodCliente + " AND CodiceCentrale=" + nCodCentrale
                                + " AND versione=" + nVersione;

                    // The subquery result is stored and read back under the name sub_sql, apart
                    // from the table of the outer query being enumerated.
                    dbData.SetQuery(s_query2, "sub_sql"); //della Centrale
                    // Customers with no matching log row are left out of the list; when several
                    // rows match, only the first is shown.
                    if (dbData.GetDataTable("sub_sql").Rows.Count > 0)
                    {
                        DataRow dr2 = dbData.GetDataTable("sub_sql").Rows[0];

                        System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(dr["Codice"].ToString().PadLeft(6, '0'));
                        lvi.SubItems.Add(dr["Nome"].ToString());

                        // The first eight characters of DataOra go to GetDateTimeFromString8, and
                        // the next two pairs of characters are shown as hours:minutes; a value
                        // shorter than twelve characters makes Substring throw.
                        DateTime ts1 = QConvert.GetDateTimeFromString8(dr2["DataOra"].ToString().Substring(0, 8));
                        string s_ts1_time = dr2["DataOra"].ToString().Substring(8, 2) + ":" + dr2["DataOra"].ToString().Substring(10, 2);
                        lvi.SubItems.Add(ts1.ToString("dd/MM/yyyy") + " " + s_ts1_time);

                        // An empty sync timestamp still adds a blank subitem, so the later
                        // subitems stay in their columns.
                        if (dr2["TimestampSincronizzazione"].ToString() != "")
                        {
                            DateTime ts2 =
                                QConvert.GetDateTimeFromString8(
                                    dr2["TimestampSincronizzazione"].ToString().Substring(0, 8));
                            lvi.SubItems.Add(ts2.ToString("dd/MM/yyyy"));
                        }
                        else
                        {
                            lvi.SubItems.Add("");
                        }

                        lvi.SubItems.Add(dr["Nome_Centrale"].ToString());
                        lvi.SubItems.Add(dr2["Descrizione"].ToString());

                        lstCustomer.Items.Add(lvi);
                    }
                }

                lstCustomer.ResumeLayout();
            }
        }

        private void lstCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Next is enabled only while a row is selected.
            frmWix.SetNextButtonStatus(lstCustomer.SelectedItems.Count > 0);
        }
    }
}
