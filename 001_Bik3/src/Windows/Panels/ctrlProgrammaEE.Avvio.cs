/*
 * Sets up the EEPROM programming control. Both constructors store the EEPROM image, build the
 * designer layout and translate nested QTime controls, then call the load routine after setting
 * allow_load. The load routine drops tabs that don't apply to the EEPROM version, to Fenice panels
 * or to the Belgian layout, and fills the wireless and DOM type combos. With a ProtocolloA4 it
 * switches to monitor (spot) mode and opens an online connection. It then keeps a byte copy of the
 * EEPROM in last_sync_eeprom as a baseline. The Init methods fill page controls from EEPROM
 * bitmaps, InitAll runs them in a fixed order, and SetXuserMode trims the control to the user
 * pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CoreLib;
using CoreLib.EEProm;
using static CoreLib.Class.Utils;
using CoreLib.Connections;
using Bik3.EEprom;
using Bik3.MyUserControls;
using Dotnetrix.Controls;
using Bik3.Class;
using Foggy.Class;

namespace Bik3.Windows.Panels
{
	public partial class ctrlProgrammaEE : UserControl, PreShowMethod
	{
		/// <summary>
		/// Looks up the static translation of s through the main program's language manager; used
		/// for texts built in code, such as tooltips and list labels.
		/// </summary>
		private string _TL( string s )
		{
			return Bik3Class.mainP.GestoreLingua.GetStaticTranslation( s );
		}

		/// <summary>
		/// Delegates to Bik3Class.isFenice; when true, the load routine and InitParUtente hide or
		/// remove controls that don't apply.
		/// </summary>
		private bool isFenice()
		{
			return Bik3Class.isFenice();
		}
		/// <summary>
		/// True only when the EEPROM object is a Bik3EEpromV2; otherwise the load routine removes
		/// the home automation tab.
		/// </summary>
		private bool isEEpromV2()
		{
			return eeprom is Bik3EEpromV2;
		}
		/// <summary>
		/// All three must hold: the global Belgian flag, simple view mode and a non-null
		/// activeForm, so a control built without an ActiveForm never gets the Belgian layout.
		/// </summary>
		private bool isBelgioMode()
		{
			return ( Bik3Class.FORCE_BELGIO_MODE && ModeViewSimply && activeForm != null );
		}
		/// <summary>
		/// Walks the control tree depth first; a QTime is translated as a whole and its own
		/// children are not visited.
		/// </summary>
		private void TransalteSubQTime(Control c)
		{
			if ( c is QTime )
			{
				((QTime)c).TranslateMe(Bik3Class.mainP.GestoreLingua);
			}
			else
			{
				foreach ( Control cc in c.Controls )
				{
					TransalteSubQTime(cc);
				}
			}
		}

		/// <summary>
		/// Keeps only the user parameters, time programming and codes main tabs, and only
		/// tabPageEX6 on tabControlEX1, then reloads the user parameters page.
		/// </summary>
		public void SetXuserMode()
		{
			// Tabs are collected here and removed only after the enumeration of TabPages has
			// finished.
			List<TabPage> tabs_to_remove = new List<TabPage>();
			foreach ( TabPage tb in this.tabControlMain.TabPages )
			{
				if ( tb.Name != "tabPageParUtenti" && tb.Name != "tabPageProgOrario" && tb.Name != "tabPageCodici" )
				{
					tabs_to_remove.Add(tb);
				}
				// This runs once for each main tab not named tabPageCodici; later passes hide the
				// same controls again and find no EX1 pages left to remove.
				if ( tb.Name != "tabPageCodici" )
				{//Nel caso dell'utente basta nascondere e non cancellare i controlli perchè tanto ce ne è solo uno
					this.lblFascia1.Hide();this.cmbCodiceFascia1.Hide();
					this.lblFascia2.Hide();this.cmbCodiceFascia2.Hide();
					this.lblVisCodice.Hide();this.cmbCodeTipoVis.Hide();
					this.label51.Hide();this.chkLstAttributiCodiceCliente.Hide();
					this.lblCodiciUtenteMacroA.Hide();this.lblCodiciUtenteMacroB.Hide();
					this.numUtenteScenarioA.Hide(); this.numUtenteScenarioB.Hide();
					this.btnFastCodici.Hide();
					List<TabPage> tabs2_to_remove = new List<TabPage>();
					foreach ( TabPage tb2 in this.tabControlEX1.TabPages )
					{
						if ( tb2.Name != "tabPageEX6" )
						{
							tabs2_to_remove.Add(tb2);
						}
					}
					foreach ( TabPage tb2 in tabs2_to_remove )
					{
						this.tabControlEX1.TabPages.Remove(tb2);
					}
				}
			}
			foreach ( TabPage tb in tabs_to_remove )
			{
				this.tabControlMain.TabPages.Remove(tb);
			}
			InitParUtente();
		}

		/// <summary>
		/// Lookup tables keyed by type code, holding parameter bitmaps and display names for
		/// wireless sensors, wireless sirens and DOM modules; the name tables fill the type combos
		/// during load.
		/// </summary>
		private Dictionary<int, BITMAP32> HT_SENSORI_PARAM = Bik3Class.GetParametriSensoriWireless();
		private Dictionary<int, string> HT_SENSORI_NAME = Bik3Class.GetNomiSensoriWireless();
		private Dictionary<int, BITMAP16> HT_SIRENEW_PARAM = Bik3Class.GetParametriSireneWireless();
		private Dictionary<int, string> HT_SIRENEW_NAME = Bik3Class.GetNomiSireneWireless();
		private Dictionary<int, BITMAP32> HT_DOM_PARAM = Bik3Class.GetParametriModuliDOM();
		private Dictionary<int, string> HT_DOM_NAME = Bik3Class.GetNomiModuliDOM();

		private GestoreEventi gestEventi = new GestoreEventi();
		private GestioneContextMenu gest_context = new GestioneContextMenu();

		private Dictionary<BITMAP_N, Control> need_to_sync = new Dictionary<BITMAP_N, Control>();
		private Brush brush_modify = Brushes.Blue;
		private Color color_modify = Color.Blue;
		/// <summary>
		/// Background given to every main tab page while in monitor (spot) mode.
		/// </summary>
		private Color spot_background = Color.LightBlue;
		EventHandler evt_numIntervalloLinkTestIp = new EventHandler( numIntervalloLinkTestIp_ValueChanged );



		#region Constructors

		/// <summary>
		/// Offline constructor: monitor mode is forced off. ctrlProgrammaEE_Load returns at once
		/// while allow_load is false, so the flag is set just before the explicit call.
		/// </summary>
		public ctrlProgrammaEE(Bik3EEprom eeprom, ActiveForm activeForm = null)
		{
			this.eeprom = eeprom;
			this.InitializeComponent();
			this.TransalteSubQTime( this );
			this.rdbViewModeSimply.Checked = ModeViewSimply;
			this.rdbViewModeExpert.Checked = !ModeViewSimply;
			this.activeForm = activeForm;
			// Clears the designer tooltips, then gives the four copy buttons translated texts.
			this.toolTip.RemoveAll();
			this.toolTip.SetToolTip(this.btnCopyZona, _TL("Copia Zona..."));
			this.toolTip.SetToolTip(this.btnCopyOc, _TL("Copia OC..."));
			this.toolTip.SetToolTip(this.btnCopyParU, _TL("Copia parametri utente..."));
			this.toolTip.SetToolTip(this.btnCopyTel, _TL("Copia parametri telefonico..."));
			Bik3Class.mainP.GestoreLingua.TraduciMenuContestuale(this.mnuChek);
			Bik3Class.mainP.GestoreLingua.TraduciMenuContestuale(this.mnuFastFormZone);
			this.monitor_mode = false;
			Cursor.Current = Cursors.WaitCursor;
			this.allow_load = true;
			this.ctrlProgrammaEE_Load( null, null );
		}
		/// <summary>
		/// Monitor mode is switched on only for a non-null pa4, which is kept for the online
		/// connection created during load; double-buffered user painting is enabled in either case.
		/// </summary>
		public ctrlProgrammaEE(Bik3EEprom eeprom, ProtocolloA4 pa4, ActiveForm activeForm = null)
		{
			this.eeprom = eeprom;
			this.InitializeComponent();
			this.TransalteSubQTime( this );
			Cursor.Current = Cursors.WaitCursor;
		
			this.rdbViewModeSimply.Checked = ModeViewSimply;
			this.rdbViewModeExpert.Checked = !ModeViewSimply;
			
			this.activeForm = activeForm;
		
			if ( pa4 != null )
			{
				this.monitor_mode = true;
				this.pa4 = pa4;
				// Error icons shown by errMonitor stay steady instead of blinking.
				this.errMonitor.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			}
			this.SetStyle( ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
			this.allow_load = true;
			this.ctrlProgrammaEE_Load( null, null );
		}
		#endregion


		private void ctrlProgrammaEE_Load(object sender, EventArgs e)
		{
			if ( !this.allow_load )
				return;
		
			// The home automation tab exists only for V2 images; for V2 the scenario codes page is
			// dropped from tabControlEX1 instead.
			if ( !isEEpromV2() )
			{
				tabControlMain.TabPages.Remove(tabPageDomotica);
			}
			else
			{
				// Items and the handler are added only while the combo is empty, so running load
				// again doesn't duplicate entries or attach the handler twice; each CmbItem keeps
				// the dictionary key as its value.
				if ( cmbModuloDomType.Items.Count == 0 )
				{
					foreach ( int t in HT_DOM_NAME.Keys )
					{
						cmbModuloDomType.Items.Add(new CmbItem(t,HT_DOM_NAME[t]));
						cmbDomTypeDom.Items.Add(new CmbItem(t,HT_DOM_NAME[t]));
					}
					cmbModuloDomType.SelectedIndexChanged += new EventHandler(cmbModuloDomType_SelectedIndexChanged);
					cmbDomTypeDom.SelectedIndexChanged += new EventHandler(cmbDomTypeDom_SelectedIndexChanged);
				}
				tabControlEX1.TabPages.Remove(tbCodeScenari);
			}
			// Same fill-once guard for the wireless sensor and wireless siren type combos.
			if ( cmbTipoSensoreRadio.Items.Count == 0 )
			{
				foreach (int t in this.HT_SENSORI_NAME.Keys)
				{
					this.cmbTipoSensoreRadio.Items.Add(new CmbItem(t, this.HT_SENSORI_NAME[t]));
				}
				cmbTipoSensoreRadio.SelectedIndexChanged += new System.EventHandler(this.cmbTipoSensoreRadio_SelectedIndexChanged);
			}
			if ( cmbTipoSirenaRadio.Items.Count == 0 )
			{
				foreach (int t in this.HT_SIRENEW_NAME.Keys)
				{
					this.cmbTipoSirenaRadio.Items.Add(new CmbItem(t, this.HT_SIRENEW_NAME[t]));
				}
				cmbTipoSirenaRadio.SelectedIndexChanged += new System.EventHandler(this.cmbTipoSirenaRadio_SelectedIndexChanged);
			}

			// Fenice panels lose the sirens, A600, wireless sirens and wireless sensor zone pages,
			// along with several installation options.
			if ( isFenice() )
			{
				this.chkTastiereQ_PE.Hide();
				this.tabControlMain.TabPages.Remove(this.tabPageSirene);
				this.tabControlMain.TabPages.Remove(this.tabPageA600);
				this.lblXGSM485.Hide();this.chkXGSM485.Hide();
				this.lblEN50131.Hide();this.chkInstallEN50131.Hide();
				this.lblEN50131Digit.Hide();this.chkInstallEN50131Digit.Hide();
				this.labelAbbSat.Hide();this.chkInstallAbbSat.Hide();
				this.label1.Hide(); this.cmbNazione.Hide();
				this.groupBoxParamAntimask.Hide();
				this.chkInstAccSoprav.Hide();
				this.lblInstAccCond.Hide();
				this.tbcZone.TabPages.Remove(this.tpZoneSensRadio);
				this.tabControlMain.TabPages.Remove(this.tabPageSireneRadio);
			}
			// The view mode selector is visible only when FORCE_BELGIO_MODE is set.
			this.grpViewMode.Visible = Bik3Class.FORCE_BELGIO_MODE;

			if ( isBelgioMode() )
				setBelgioGUI();

			int iii = 10000;
			// Calls the tab-changing handler with tabPageInstall as both source and target.
			this.tabControlMain_SelectedIndexChanging( this, new TabPageChangeEventArgs(this.tabPageInstall, this.tabPageInstall) );
		
			if ( monitor_mode )
			{
				// The callbacks handle the end of a bitmap transfer, errors and progress reports
				// from the online connection.
				onLineC = new ProtocolloA4.OnLineConnections( pa4, iii, new ProtocolloA4.OnLineConnections.OnEndedBitmaps( Spot_onEnd ), new ProtocolloA4.OnLineConnections.OnError( Spot_OnError ), new ProtocolloA4.OnLineConnections.OnProgress( Spot_OnProgress ) );
				foreach ( TabPage tb in this.tabControlMain.TabPages )
				{
					tb.BackColor = spot_background;
				}

				ActiveForm.LoadLabelEEprom( this.eeprom );
				Bik3Class.mainP.LblTitleBar.Text += "\n--- SPOT MODE ---";
			}


			// Baseline capture for the current central ID and EEPROM version, filled from the
			// current image's bytes starting at offset 0.
			last_sync_eeprom = Bik3Class.GetEEpromCapture( Bik3Class.IDCentrale, Bik3Class.VersioneEE );
			last_sync_eeprom.FromByteArray( eeprom.ToByteArray(), 0 );

			// In monitor mode the first click on any of the four type combos shows a sync warning.
			if ( monitor_mode )
			{
				this.cmbTipoSirenaRadio.Click += new System.EventHandler(this.SpotModeSyncWarning_Click);
				this.cmbTipoSensoreRadio.Click += new System.EventHandler(this.SpotModeSyncWarning_Click);
				this.cmbDomTypeDom.Click += new System.EventHandler(this.SpotModeSyncWarning_Click);
				this.cmbModuloDomType.Click += new System.EventHandler(this.SpotModeSyncWarning_Click);
			}
			Cursor.Current = Cursors.Default;

		}










		#region -= Gestione belgio =-
		/// <summary>
		/// Hides Belgian-excluded pages and fields, then moves the remaining controls into the
		/// dedicated Belgian panels. Adding a control to another Controls collection takes it out
		/// of its former parent.
		/// </summary>
		private void setBelgioGUI()
		{
			this.tabPageParUtenti.Hide();
			this.tabPageTelecamere.Hide();
			this.tabPageInseritori.Hide();
			this.tabPageProgOrario.Hide();
			this.tabPageA600.Hide();
			this.lblLingua.Hide();this.cmbLingua.Hide();
			this.lblInstAccCond.Hide(); this.chkInstAccSoprav.Hide();
			this.groupBox10.Hide();
			this.lblEN50131.Hide();this.chkInstallEN50131.Hide();
			this.lblEN50131Digit.Hide(); this.chkInstallEN50131Digit.Hide();
			this.label3.Hide();this.chkInstallSistema.Hide();
			this.labelAbbSat.Hide();this.chkInstallAbbSat.Hide();

			// The installation panel is placed 50 pixels below lblInstAccCond; the clock label,
			// combo and time zone panel move into it, and the time zone panel moves 30 pixels up.
			this.pnlInstallBlg.Top = this.lblInstAccCond.Top+50;
			this.pnlInstallBlg.Height = 250;
			this.pnlInstallBlg.Controls.Add(this.groupBox3);
			this.pnlInstallBlg.Controls.Add(this.lblOrologio);
			this.pnlInstallBlg.Controls.Add(this.cmbCfgOrologio);
			this.pnlInstallBlg.Controls.Add(this.pnlOrologioTz);
			this.pnlOrologioTz.Top -= 30;
			this.pnlInstallBlg.Show();

			this.tabPageEX14.Hide();this.tabPageEX15.Hide();this.label_buzz.Hide();
			this.chkListTastieraParam.Hide();
			this.lblTastA600.Hide();
			this.tabPageEX17.Hide();this.tabPageEX18.Hide();
			// The keypad settings list is undocked so its explicit height and its 50-pixel shift
			// take effect, then moved with groupBox13 into the panel aligned with
			// chkListTastieraParam.
			this.chkLstTastiereSett.Dock = DockStyle.None;
			this.chkLstTastiereSett.Height = 150;
			this.chkLstTastiereSett.Top += 50;
			this.pnlKeybBelgio.Top = this.chkListTastieraParam.Top;
			this.pnlKeybBelgio.Controls.Add(this.chkLstTastiereSett);
			this.pnlKeybBelgio.Controls.Add(this.groupBox13);
			this.groupBox13.Top += 220;
			this.pnlKeybBelgio.Height = 350;
			this.pnlKeybBelgio.Show();


			this.dgZoneRele.Hide();this.dgZoneSirene.Hide();this.groupBox6.Hide();
			this.tabPageEX21.Hide();
			// The zone options grid is shrunk to 75 pixels, and the Belgian zone panel is set 100
			// pixels below the grid's top.
			this.dgOpzioniZona.Height = 75;
			this.pnlZoneBelgio.Left = this.dgOpzioniZona.Left;
			this.pnlZoneBelgio.Top = this.dgOpzioniZona.Top + 100;
			this.pnlZoneBelgio.Height = 250;
			this.pnlZoneBelgio.Show();

			this.tabPageEX3.Hide();this.tabPageEX16.Hide();
			this.groupBoxEX1.Hide();
			this.chkZoneInMD.Hide();
			this.lblFascia1.Hide();this.lblFascia2.Hide();this.label51.Hide();
			this.lblVisCodice.Hide();
			this.cmbCodiceFascia1.Hide();this.cmbCodiceFascia2.Hide();this.cmbCodeTipoVis.Hide();
			this.chkLstAttributiCodiceCliente.Hide();
			// The master-user checkbox is shown only in this layout.
			this.chkCodiciBelgioMasterUser.Show();

			this.tabPageEX12.Hide();this.label58.Hide();this.btnSetCodeAccesso.Hide();this.txtCodiceAccesso.Hide();

			// groupBox32 moves inside groupBox30, 250 pixels lower and at its left edge.
			this.groupBox30.Controls.Add(this.groupBox32);
			this.groupBox32.Top += 250;
			this.groupBox32.Left = 0;
			this.tabPageEX29.Hide();
			this.grpOpzTelXgsm.Hide();
			this.grpOpzTelXgsm485.Hide();
			this.tabPageEX24.Hide();
			this.label98.Hide();this.txtTelGestioneNumero.Hide();
			this.grpGprsWebIpSia2.Hide();
			this.grpGprsWebIpSia3.Hide();
			this.grpGprsWebIpSia4.Hide();
			this.grpIpApnXgsmSimA.Hide();
			this.grpIpApnXgsmSimB.Hide();
			this.lblGprsAppMIPA.Hide();this.txtGprsAppMIPA.Hide();
			this.lblGprsAppMPortA.Hide();this.numGprsAppMPortA.Hide();
			this.lblGprsAppMIPB.Hide();this.txtGprsAppMIPB.Hide();
			this.lblGprsAppMPortB.Hide();this.numGprsAppMPortB.Hide();
			this.grpXwebServer.Hide();
			this.grpDns.Hide();

			this.tabPageSubDomotica.Hide();this.tabPageSubStanze.Hide();this.tabPageSubImpostazioni.Hide();this.tabPageSubRegole.Hide();
			this.tabPageSubTermo.Hide();this.tabPageSubParam.Hide();this.tabOageSubCtrlCarichi.Hide();
		}
		/// <summary>
		/// The handler unsubscribes itself from the clicked control before warning, so each control
		/// warns only once.
		/// </summary>
		private void SpotModeSyncWarning_Click(object sender, EventArgs e)
		{
			((Control)sender).Click -= new EventHandler(SpotModeSyncWarning_Click);
			MessageBox.Show(Bik3Class.mainP.GestoreLingua.GetStaticTranslation("SPOT_SYNC_WARNING"), Bik3Class.mainP.GestoreLingua.GetStaticTranslation("Attenzione"),
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		#endregion








		#region -= Init GUI =-

		/// <summary>
		/// Runs every page initializer in a fixed order, from installation to home automation.
		/// </summary>
		private void InitAll()
		{
			this.InitInstallazione();
			this.InitTastiere();
			this.InitA600();
			this.InitInseritori();
			this.InitSatelliti();
			this.InitZone();
			this.InitSettori();
			this.InitUscite();
			this.InitSirene();
			this.InitProgOrario();
			this.InitCodici();
			this.InitTemporizzazioni();
			this.InitTelefonico();
			this.InitParUtente();
			this.InitAccessi();
			this.InitXweb();
			this.InitTelecamere();
			this.InitDomotica();
		}

 		#region Parametri Utente
		/// <summary>
		/// On Fenice panels some controls are hidden. The keypad list handler is detached while the
		/// list is rebuilt and attached again before the first item is selected, so that selection
		/// runs the handler once.
		/// </summary>
		private void InitParUtente()
		{
			Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Parametri Utente");
			if ( this.isFenice() )
			{
				this.grpParUtentiXgsm485.Hide();
				this.chkParUteRegolazione2.Hide();
				this.chkParUteRegolazione3.Hide();
				this.chkParUteRegolazione4.Hide();
				this.chkParUteRegolazione5.Hide();
				this.chkParUteRegolazione6.Hide();
				this.groupBox26.Hide();
			}
			gestEventi.UnSet_SelectedIndexChanged(this.lstParTastiere);

			// Thirteen entries: index 0 disables, and 1 to 12 carry month names in the current UI
			// culture, where only the month part of the date is used. The A list stores the month
			// in the low nibble and the B list in the high nibble, so March is 3 for A and 3*16 =
			// 0x30 for B.
			BITMAP8[] scadenze = new BITMAP8[13];
			BITMAP8[] scadenzeB = new BITMAP8[13];
			scadenze[0] = new BITMAP8("", this._TL( "Disabilita" ) );
			scadenzeB[0] = new BITMAP8("", this._TL( "Disabilita" ) );
			for ( int i = 1; i <= 12; ++i )
			{
				scadenze[i] = new BITMAP8("",new DateTime( 2009, i, 1).ToString("MMMM",System.Globalization.CultureInfo.CurrentUICulture ) );
				scadenze[i].IntValue = i;
				scadenzeB[i] = new BITMAP8("",new DateTime( 2009, i, 1).ToString("MMMM", System.Globalization.CultureInfo.CurrentUICulture ) );
				scadenzeB[i].IntValue = (i * 16);
			}

			// The masks 0x0F and 0xF0 let SIM A and SIM B share the single scadenzaSIM_AB byte.
			this.FillComboBox( this.cmbParUScadSim, this.eeprom.scadenzaSIM_X, scadenze, true, 0x0F );
			this.FillComboBox( this.cmbParUScadSimA, this.eeprom.scadenzaSIM_AB, scadenze, true, 0x0F );
			this.FillComboBox( this.cmbParUScadSimB, this.eeprom.scadenzaSIM_AB, scadenzeB, true, 0xF0 );

			this.lstParTastiere.Items.Clear();
			// Only keypads whose bit is set in bmp_tastiere are listed. Indexes 0 to 15 are bus 1,
			// numbered i+1; higher indexes are bus 2, numbered i-15. For example, i = 17 gives
			// keypad 18, number 2, bus 2.
			for ( int i = 0; i < this.eeprom.tastiere.Length; ++i )
			{
				if ( this.eeprom.param_gen.bmp_tastiere.GetAt( i ) == true )
				{
					string np = (i + 1).ToString();
                    string n = (i + 1).ToString();
                    if (i > 15 ) n = (i - 15).ToString();
				    string bus = "1";
				    if (i > 15) bus = "2";
                    // Single-digit numbers get two trailing spaces so the columns line up.
                    if (np.Length == 1) np += "  ";
                    if (n.Length == 1) n += "  ";
					string t = string.Format(this._TL("Tastiera")+" {0}  |  N° {1} BUS {2} ",np,n, bus );
					CmbItem it = new CmbItem( i, t );
					this.lstParTastiere.Items.Add( it );
				}
			}
			gestEventi.Set_SelectedIndexChanged(this.lstParTastiere, new EventHandler(this.lstParTastiere_SelectedIndexChanged));
			if ( this.lstParTastiere.Items.Count > 0 )
				this.lstParTastiere.SelectedIndex = 0;
		}
		#endregion

		#region A600
		/// <summary>
		/// The A600 page gets one sector entry per sector, each with only bit i set and its name
		/// marked "*" when the sector is active. It is bound to the audio keypad sector bitmap, and
		/// the four option lists are bound to event bytes 0 to 3 with their matching flag tables.
		/// </summary>
		private void InitA600()
		{
			List<BITMAP64> lst_settori = new List<BITMAP64>();
			for ( int i = 0; i < Bik3EEprom.MAX_SETTORI;++i )
			{
				string name_settore = this.eeprom.GetNomeSettore(i);
				if ( this.eeprom.IsSettoreAttivo(i) )
					name_settore += "*";
				BITMAP64 bt = new BITMAP64("", name_settore );
				bt.SetAt( i, true );
				lst_settori.Add( bt );
			}
			this.FillCheckListBox( this.chkLstSettA600, this.eeprom.tastiere_audio.settori, lst_settori.ToArray() );
			this.FillCheckListBox( this.chkLstA600Opz1, this.eeprom.tastiere_audio.eventi[0], this.eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_0 );
			this.FillCheckListBox( this.chkLstA600Opz2, this.eeprom.tastiere_audio.eventi[1], this.eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_1 );
			this.FillCheckListBox( this.chkLstA600Opz3, this.eeprom.tastiere_audio.eventi[2], this.eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_2 );
			this.FillCheckListBox( this.chkLstA600Opz4, this.eeprom.tastiere_audio.eventi[3], this.eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_3 );
			//Sincronizzazioni con zone
			BITMAP8[] zone = new BITMAP8[Bik3EEprom.MAX_ZONE];
			// Each zone entry gets the zone name and bit i % 8, so zone index 10 sets bit 2.
			for ( int i = 0; i < Bik3EEprom.MAX_ZONE; ++i )
			{
				zone[i] = new BITMAP8("", this.eeprom.GetNomeZona(i) );
				zone[i].SetAt( ( i % 8 ), true );
			}
		}
		#endregion





		#endregion










	}
}
