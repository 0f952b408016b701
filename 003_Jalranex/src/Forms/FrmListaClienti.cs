/*
 * A form that lists the clienti table in a read-only grid and copies the selected row's codice
 * into FrmMain.gestoreStato.codiceCliente. Its buttons and a double click then ask gestoreStato to
 * switch state.
 */
using System.Data;
using System.Windows.Forms;
using CalvaTix.QDB3;
using Jalranex.Class;

namespace Jalranex.Forms
{
    /// <summary>
    /// Elenco dei clienti: la riga scelta diventa il cliente corrente (gestoreStato.codiceCliente)
    /// per mostrarlo, modificarlo o aprirne la centrale.
    /// </summary>
    public class FrmListaClienti : Form
    {
        DataGridView dg;

        public FrmListaClienti()
        {
            Name = "FrmListaClienti";
            Text = "Lista clienti";
            dg = new DataGridView { Name = "dg", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            FlowLayoutPanel pnl = new FlowLayoutPanel { Name = "pnlPulsanti", Dock = DockStyle.Bottom, Height = 40 };
            AggiungiPulsante(pnl, "btnNuovo", "Nuovo cliente", GestioneStato.STATI.NUOVO_CLIENTE);
            AggiungiPulsante(pnl, "btnMostra", "Mostra cliente", GestioneStato.STATI.MOSTRA_CLIENTE);
            AggiungiPulsante(pnl, "btnModifica", "Modifica cliente", GestioneStato.STATI.MODIFICA_CLIENTE);
            AggiungiPulsante(pnl, "btnCentrale", "Apri centrale", GestioneStato.STATI.LOAD_CENTRALE);
            Controls.Add(dg);
            Controls.Add(pnl);

            // The query runs once, in the constructor, so the grid is not refreshed while the form
            // stays open.
            using (QDB q = new QDB())
            {
                q.SetQuery("select * from clienti order by codice");
                DataTable dt = q.GetDataTable();
                // The clienti_exported_ column is dropped before binding so it is not shown. The
                // Contains check avoids the exception DataColumnCollection.Remove throws for a
                // missing column.
                if (dt.Columns.Contains("clienti_exported_"))
                    dt.Columns.Remove("clienti_exported_");
                dg.DataSource = dt;
            }
            dg.SelectionChanged += delegate { ScegliCliente(); };
            // ScegliCliente runs first, so the double-clicked row's codice is set before
            // LOAD_CENTRALE is requested.
            dg.CellDoubleClick += delegate { ScegliCliente(); FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.LOAD_CENTRALE); };
        }

        void ScegliCliente()
        {
            // When no row is current or there is no codice column, codiceCliente is left as it
            // was, so an earlier choice stays selected.
            if (dg.CurrentRow != null && dg.Columns.Contains("codice"))
                FrmMain.gestoreStato.codiceCliente = CalvaTix.QConvert.GetIntOrZero(dg.CurrentRow.Cells["codice"].Value.ToString());
        }

        void AggiungiPulsante(Control pnl, string nome, string testo, GestioneStato.STATI stato)
        {
            Button btn = new Button { Name = nome, Text = testo, AutoSize = true };
            // New customer needs no selection; the others act on the current one.
            btn.Click += delegate
            {
                // While codiceCliente is 0, Mostra, Modifica and Apri centrale do nothing when
                // clicked.
                if (stato == GestioneStato.STATI.NUOVO_CLIENTE || FrmMain.gestoreStato.codiceCliente != 0)
                    FrmMain.gestoreStato.CambiaStato(stato);
            };
            pnl.Controls.Add(btn);
        }
    }
}
