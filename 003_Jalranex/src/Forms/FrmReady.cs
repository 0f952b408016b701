/*
 * Welcome screen with four buttons. Each asks the shared state manager to switch to its own state,
 * and the form does no other work.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalranex.Class;

namespace Jalranex.Forms
{
    /// <summary>
    /// Schermata iniziale dopo READY: porta ai clienti, al WiXard, alla riprogrammazione remota e
    /// all'aggiornamento dell'applicazione.
    /// </summary>
    public class FrmReady : Form
    {
        public FrmReady()
        {
            Name = "FrmReady";
            Text = "Benvenuto";
            FlowLayoutPanel pnl = new FlowLayoutPanel { Name = "pnlPulsanti", Dock = DockStyle.Fill, Padding = new Padding(20) };
            AggiungiPulsante(pnl, "btnClienti", "Lista clienti", GestioneStato.STATI.MOSTRA_CLIENTI);
            AggiungiPulsante(pnl, "btnWixard", "WiXard", GestioneStato.STATI.WIXARD);
            AggiungiPulsante(pnl, "btnRemoteRecall", "Riprogrammazione remota", GestioneStato.STATI.REMOTE_RECALL);
            AggiungiPulsante(pnl, "btnUpdateApp", "Aggiornamento applicazione", GestioneStato.STATI.UPDATE_APP);
            Controls.Add(pnl);
        }

        /// <summary>
        /// Each closure captures its own stat value. The fixed 200×60 size and 10-pixel margin let
        /// the flow panel wrap the buttons.
        /// </summary>
        void AggiungiPulsante(Control pnl, string nome, string testo, GestioneStato.STATI stato)
        {
            Button btn = new Button { Name = nome, Text = testo, Size = new Size(200, 60), Margin = new Padding(10) };
            btn.Click += delegate { FrmMain.gestoreStato.CambiaStato(stato); };
            pnl.Controls.Add(btn);
        }
    }
}
