/*
 * Hosts the wizard step that prepares a panel transfer. When parameters arrive, it picks one of
 * three device families from flags on the wizard form. It builds that family's static
 * MainParameters from the customer, panel and version codes, and initialises the family library.
 * It then gets the EEPROM image from WixardEEprom and lets the user choose a connection in a modal
 * dialog. If the user confirms, it docks that family's own sync control, in download mode, into
 * pnlSync. Back is enabled, Next is disabled, and OnNext and OnPrev both return true.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaTix;
using CoreLib;
using CoreLib.Forms;
using CoreLib.Connections;
using CoreLib.EEProm;

using Xtream.Windows.Panels;
using Xtream.EEprom;
using CoreLib.CentraleLIB;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// Descrizione di riepilogo per pageTrasferimentoCentrale.
    /// </summary>
    public class pageTrasferimentoCentrale : UserControl, IWixardCtrl
    {
        /// <summary>
        /// Wizard host and its value table, stored by SetParams; the rest of this class only uses
        /// the method parameters.
        /// </summary>
        WixardMain frmWix;
        Dictionary<WixardMain.ValuesKey, string> ht_value;
		private System.Windows.Forms.Panel pnlSync;

        // texts
        string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

		/// <summary>
		/// Variabile di progettazione necessaria.
		/// </summary>
		private IContainer components = null;

		public pageTrasferimentoCentrale()
		{
			//
			// Necessario per il supporto della finestra di progettazione
			//
			InitializeComponent();
		}

		/// <summary>
		/// All transfer setup runs here synchronously, including the modal connection dialog, so
		/// the call returns only after the user closes that dialog.
		/// </summary>
		public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
		{
			this.frmWix = frmWix;
            this.ht_value = ht_value;

            frmWix.SetPrevButtonStatus(true);
            // Next stays disabled for the life of this page; nothing in this class turns it back
            // on.
            frmWix.SetNextButtonStatus(false);

            // Only the first matching flag is used; if none of isXtream, isCapture, isRaptor or
            // isEsprit is set, pnlSync stays empty.
            if (frmWix.isXtream)
            {
                // Codes are read from the wizard's stored values as strings and converted to int
                // before they are passed to MainParameters.
                int codCliente = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.CodiceCliente));
                int codCentrale = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.CodiceCentrale));
                int versioneCentrale = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.VersioneCentrale));
                // The static mainP must be assigned before Init, FrmChooseConnection and the skin
                // and language calls below, which all take it from this field.
                Xtream.XtreamClass.mainP = new MainParameters(codCliente, codCentrale, versioneCentrale, Program.gestoreLog, Program.gestoreLingua, Program.gestoreSkin, Program.mainXML, null, @".\Config\");
                new Xtream.XtreamClass().Init(Xtream.XtreamClass.mainP);
                WixardEEprom wee = new WixardEEprom(frmWix, ht_value);
                // The cast requires WixardEEprom to return an Xtream EEPROM object here; any other
                // runtime type throws InvalidCastException.
                var cur_eep = (Xtream.EEprom.XtreamEEprom)wee.GetEEprom();
                var frmSelConn = new FrmChooseConnection(Xtream.XtreamClass.mainP);
                Xtream.XtreamClass.mainP.GestoreSkin.ApplyToForm(frmSelConn);
                // ShowDialog blocks until the user closes the connection chooser.
                frmSelConn.ShowDialog();
                // If the user cancels, no sync control is created, and the empty page leaves Back
                // as the way out.
                if (frmSelConn.premuto_ok)
                {
                    var conn = frmSelConn.Connection;
                    // The sync control gets the cast EEPROM image and a ProtocolloA4 wrapped
                    // around the chosen connection, and is set to download.
                    var ctrlSync1 = new Xtream.Windows.Panels.ctrlSyncEEprom(Xtream.Windows.Panels.ctrlSyncEEprom.SyncOperations.SYNC_DOWNLOAD, cur_eep, new ProtocolloA4(conn));
                    Xtream.XtreamClass.mainP.GestoreSkin.ApplyToControl(ctrlSync1);
                    Xtream.XtreamClass.mainP.GestoreLingua.TranslateForm(ctrlSync1);
                    ctrlSync1.Dock = DockStyle.Fill;
                    // Controls are added, not replaced, so each SetParams call that reaches this
                    // line appends one more docked control.
                    pnlSync.Controls.Add(ctrlSync1);
                }
                
            }
            else if (frmWix.isCapture)
            {
                int codCliente = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.CodiceCliente));
                int codCentrale = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.CodiceCentrale));
                int versioneCentrale = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.VersioneCentrale));
                // Same sequence as the Xtream branch, using the Bik3 library's static parameters
                // and its EEPROM and panel types.
                Bik3.Bik3Class.mainP = new MainParameters(codCliente, codCentrale, versioneCentrale, Program.gestoreLog, Program.gestoreLingua, Program.gestoreSkin, Program.mainXML, null, @".\Config\");
                new Bik3.Bik3Class().Init(Bik3.Bik3Class.mainP);
                WixardEEprom wee = new WixardEEprom(frmWix, ht_value);
                var cur_eep = (Bik3.EEprom.Bik3EEprom)wee.GetEEprom();
                var frmSelConn = new FrmChooseConnection(Bik3.Bik3Class.mainP);
                Bik3.Bik3Class.mainP.GestoreSkin.ApplyToForm(frmSelConn);
                frmSelConn.ShowDialog();
                if (frmSelConn.premuto_ok)
                {
                    var conn = frmSelConn.Connection;
                    var ctrlSync2 = new Bik3.Windows.Panels.ctrlSyncEEprom(Bik3.Windows.Panels.ctrlSyncEEprom.SyncOperations.SYNC_DOWNLOAD, cur_eep, new ProtocolloA4(conn));
                    Bik3.Bik3Class.mainP.GestoreSkin.ApplyToControl(ctrlSync2);
                    Bik3.Bik3Class.mainP.GestoreLingua.TranslateForm(ctrlSync2);
                    ctrlSync2.Dock = DockStyle.Fill;
                    pnlSync.Controls.Add(ctrlSync2);
                }
            }
            else if (frmWix.isRaptor || frmWix.isEsprit)
            {
                int codCliente = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.CodiceCliente));
                int codCentrale = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.CodiceCentrale));
                int versioneCentrale = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.VersioneCentrale));
                Raptor.RaptorClass.mainP = new MainParameters(codCliente, codCentrale, versioneCentrale, Program.gestoreLog, Program.gestoreLingua, Program.gestoreSkin, Program.mainXML, null, @".\Config\");
                new Raptor.RaptorClass().Init(Raptor.RaptorClass.mainP);
                WixardEEprom wee = new WixardEEprom(frmWix, ht_value);
                var cur_eep = (Raptor.EEprom.RaptorEEprom)wee.GetEEprom();
                var frmSelConn = new FrmChooseConnection(Raptor.RaptorClass.mainP);
                Raptor.RaptorClass.mainP.GestoreSkin.ApplyToForm(frmSelConn);
                frmSelConn.ShowDialog();
                if (frmSelConn.premuto_ok)
                {
                    var conn = frmSelConn.Connection;
                    var ctrlSync3 = new Raptor.Windows.Panels.ctrlSyncEEprom(Raptor.Windows.Panels.ctrlSyncEEprom.SyncOperations.SYNC_DOWNLOAD, cur_eep, new ProtocolloA4(conn));
                    Raptor.RaptorClass.mainP.GestoreSkin.ApplyToControl(ctrlSync3);
                    Raptor.RaptorClass.mainP.GestoreLingua.TranslateForm(ctrlSync3);
                    ctrlSync3.Dock = DockStyle.Fill;
                    pnlSync.Controls.Add(ctrlSync3);
                }
            }
		}
        /// <summary>
        /// This page never vetoes navigation in either direction.
        /// </summary>
        public bool OnNext()
        {
            return true;
        }

        public bool OnPrev()
        {
            return true;
        }

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione componenti
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione.
		/// Non modificare il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlSync = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlSync
            // 
            this.pnlSync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSync.Location = new System.Drawing.Point(0, 0);
            this.pnlSync.Name = "pnlSync";
            this.pnlSync.Size = new System.Drawing.Size(458, 340);
            this.pnlSync.TabIndex = 0;
            // 
            // pageTrasferimentoCentrale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSync);
            this.Name = "pageTrasferimentoCentrale";
            this.Size = new System.Drawing.Size(458, 340);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
