/*
 * Handles the on-line (SPOT) side of the EEPROM programming panel: it queues changed bitmaps in
 * need_to_sync, sends them through onLineC, and clears or resets state when a sync ends or fails.
 * It also holds the panel's UI handlers. These cover per-tab init on tab change, bulk
 * check/uncheck on checked lists, code entry with a duplicate check, export of names to XML, copy
 * dialogs, and radio sensor type selection. SyncNow diffs eeprom against last_sync_eeprom, and
 * Spot_onEnd copies eeprom into last_sync_eeprom, so each diff starts from the last confirmed
 * sync. While a sync runs, tabControlMain stays disabled until Spot_onEnd or Spot_OnError turns it
 * back on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bik3.Class;
using System.Net.Sockets;
using Bik3.MyUserControls;
using System.Threading;
using CalvaTix;
using CoreLib.EEProm;
using Bik3.Windows;
using Xgsm;
using Bik3.EEprom;
using static CoreLib.Class.Utils;

namespace Bik3.Windows.Panels {
	public partial class ctrlProgrammaEE : UserControl, PreShowMethod {

		#region metodi per modifiche on-line
		/// <summary>
		/// Runs when a SPOT sync completes: it empties the pending map, re-enables editing, and
		/// snapshots the current EEPROM bytes so the next SyncNow only sees later edits.
		/// </summary>
		public void Spot_onEnd() {
			errMonitor.Clear();
			need_to_sync.Clear();
			tabControlMain.Enabled = true;
			//Aggiorna i controlli
			ResetControlli();
			//Salva l'ultima configurazione sincronizzata
			last_sync_eeprom.FromByteArray(eeprom.ToByteArray(), 0);
			//Ripristina la rotellina del mouse
			Cursor.Current = Cursors.Default;
			//non e' piu' necessario finalizzare un precedente processo
			request_finalize = false;
		}

		/// <summary>
		/// Runs on a sync failure: it stops the sync thread, warns the user, resets control
		/// colours, and leaves the panel locked with the connection closed.
		/// </summary>
		public void Spot_OnError(BITMAP_N bitmap) {
			//ferma eventuali thread di spot e termina la connessione
			bool hmiWasSyncing = !onLineC.FINE_THREAD;
			// Read FINE_THREAD before setting it, because the warning below is only shown if the
			// thread was still running.
			onLineC.FINE_THREAD = true;
			// Polls every 125 ms until the thread reports it has ended, pumping messages so the UI
			// does not freeze while waiting.
			while(!onLineC.THREAD_ENDED) { Application.DoEvents(); Thread.Sleep(125); }

			//Avvisa l'utente dell'errore
			bool perditaConnessione = false;
			// If reading the bitmap's name throws (for example on a null bitmap), the error is
			// reported as a lost connection instead of a sync error.
			try {
				String nome = bitmap.Nome;
			} catch {
				perditaConnessione = true;
			}

			// The message is made of two parts: the cause, then a common advice line.
			string strErrore = "";
			if(perditaConnessione) {
				strErrore = _TL("E' stata perduta la connessione con la centrale.\nNon sarà possibile inviare le modifiche in modalità SPOT.");
			} else {
				strErrore = _TL("Si è verificato un errore durante la sincronizzazione SPOT.");
			}
			strErrore += _TL("\nSi consiglia di salvare le modifiche eventualmente apportate e riprovare.");
			// When no sync thread was running, the failure is handled silently.
			if(hmiWasSyncing)
				MessageBox.Show(strErrore, _TL("Errore sincronizzazione SPOT"), MessageBoxButtons.OK, MessageBoxIcon.Error);

			//Aggiorna i controlli
			ResetControlli();

			//blocca il programma e chiudi la connessione
			tabControlMain.Enabled = false;
			// ResetControlli re-enabled the tab control; it is disabled again before closing, so
			// the panel stays locked after a failure.
			CloseOnLineConnection();

			//Ripristina la rotellina del mouse
            Cursor.Current = Cursors.Default;

			//non e' piu' necessario finalizzare un precedente processo
			request_finalize = false;
		}

		//Ripristina il valore nei controlli in caso di errore
		private void ResetControlli() {
			// Clears pending items, restores every tab's SPOT background, and walks each control
			// tree to undo the highlight colours.
			errMonitor.Clear();
			need_to_sync.Clear();
			foreach(TabPage tp in tabControlMain.TabPages) {
				tp.BackColor = spot_background;
				foreach(Control c in tp.Controls) {
					ResetControlli(c);
				}
			}
			tabControlMain.Enabled = true;
		}

		//reset di un controllo e di tutti i suoi controlli figli
		private void ResetControlli(Control c) {
			// A QCheckedListBox resets itself and its children are not visited; other controls get
			// the default text colour for every descendant, but not for themselves.
			if(c is QCheckedListBox) { ((QCheckedListBox)c).ResetCustomProperty(); return; }
			foreach(Control ctrl in c.Controls) {
				ctrl.ForeColor = SystemColors.ControlText;
				ResetControlli(ctrl);
			}
		}

		//Metodo pubblico utilizzato dall'esterno per invocare l'invio
		//immediato di quanto è stato modificato
		public void SyncNow() {
			// Outside monitor mode there is no on-line connection, so nothing is sent.
			if(!monitor_mode) return;

			//Aspetto desktop
			Cursor.Current = Cursors.WaitCursor;

			//Evidenzia gli elementi da sincronizzare
			BITMAP_N[] current_list = eeprom.ToBitMapArray();
			// The two arrays are compared by index, so both EEPROM images must list their bitmaps
			// in the same order and length.
			BITMAP_N[] last_list = last_sync_eeprom.ToBitMapArray();
			// Queues each bitmap whose integer value differs from the last synced image, on top of
			// those already queued by AddToSync.
			for(int i = 0; i < current_list.Length; i++) {
				if((current_list[i].IntValue != last_list[i].IntValue) && !need_to_sync.ContainsKey(current_list[i])) {
					need_to_sync.Add(current_list[i], null);
				}
			}

			// With nothing to send, the cursor is restored and the panel stays enabled, because no
			// Spot_onEnd will follow.
			if(need_to_sync.Count == 0) {
				Cursor.Current = Cursors.Default;
				return;
			}

			//Blocca il mio programma (attende che lo spot sia concluso)
			tabControlMain.Enabled = false;

			// Lets the disabled state and wait cursor paint before the bitmaps are handed to the
			// sync thread.
			Application.DoEvents();

			//Sinconizzazione di ogni campo
			foreach(BITMAP_N bmp in need_to_sync.Keys) {
				onLineC.AddToSync(bmp);
			}
			// Stores how many bitmaps were handed over in this round.
			numero_bitmap_to_sync = need_to_sync.Count;
		}

		/// <summary>
		/// Records a bitmap to send with the control that edited it; only the first control given
		/// for a bitmap is kept.
		/// </summary>
		private void AddToSync(BITMAP_N bmp, Control c) {
			if(!monitor_mode) return;
			// Nothing is queued once the sync thread has been told to stop, for example after
			// Spot_OnError.
			if(onLineC.FINE_THREAD) return;
			if(need_to_sync.ContainsKey(bmp)) return;

			need_to_sync.Add(bmp, c);
		}
		#endregion

		/// <summary>
		/// Turns on AutoScroll for every Panel and TabPage in the tree below c, including c itself.
		/// </summary>
		private void ShowScrollBar(Control c) {
			if(c is Panel) ((Panel)c).AutoScroll = true;
			if(c is TabPage) ((TabPage)c).AutoScroll = true;
			foreach(Control ctrl in c.Controls) {
				ShowScrollBar(ctrl);
			}
		}

		/// <summary>
		/// Before a tab is shown, it gets scroll bars, pending V2 home-automation rules can be
		/// saved, and only that tab's controls are reloaded from the EEPROM.
		/// </summary>
		private void tabControlMain_SelectedIndexChanging(object sender, Dotnetrix.Controls.TabPageChangeEventArgs e) {
			System.Console.WriteLine("Cambio in..." + e.NextTab.Name);
			ShowScrollBar(e.NextTab);

			//domotica da salvare? lo propongo ora
			if(isEEpromV2()) {
				Bik3EEpromV2 ee2 = (Bik3EEpromV2)eeprom;
				// The flag is cleared whatever the answer, so the question is asked once for each
				// pending change and unsaved rules are not offered again.
				if(ee2.domRulesNeedSave) {
					if(MessageBox.Show(_TL("Ci sono regole domotiche non salvate.\nProcedere al salvataggio ora?"), _TL("Attenzione"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
						ee2.SaveInternalBSlotList();
					}
					ee2.domRulesNeedSave = false;
				}
			}



			// Tabs are matched by name; a tab not listed here triggers a full InitAll.
			if(e.NextTab.Name == tabPageInstall.Name) InitInstallazione();
			else if(e.NextTab.Name == tabPageTastiera.Name) InitTastiere();
			else if(e.NextTab.Name == tabPageA600.Name) InitA600();
			else if(e.NextTab.Name == tabPageSatelliti.Name) InitSatelliti();
			else if(e.NextTab.Name == tabPageInseritori.Name) InitInseritori();
			else if(e.NextTab.Name == tabPageZone.Name) InitZone();
			else if(e.NextTab.Name == tabPageSettori.Name) InitSettori();
			else if(e.NextTab.Name == tabPageUscite.Name) InitUscite();
			else if(e.NextTab.Name == tabPageSirene.Name) InitSirene();
			else if(e.NextTab.Name == tabPageSireneRadio.Name) InitSireneRadio();
			else if(e.NextTab.Name == tabPageTemporizzazioni.Name) InitTemporizzazioni();
			else if(e.NextTab.Name == tabPageCodici.Name) InitCodici();
			else if(e.NextTab.Name == tabPageTelefonico.Name) InitTelefonico();
			else if(e.NextTab.Name == tabPageProgOrario.Name) InitProgOrario();
			else if(e.NextTab.Name == tabPageParUtenti.Name) InitParUtente();
			else if(e.NextTab.Name == tabPageAccessi.Name) InitAccessi();
			else if(e.NextTab.Name == tabPageXWeb.Name) InitXweb();
			else if(e.NextTab.Name == tabPageTelecamere.Name) InitTelecamere();
			else if(e.NextTab.Name == tabPageDomotica.Name) InitDomotica();
			else InitAll();
		}

		#region menu deselezione chkBox items
		/// <summary>
		/// The context-menu handlers act on the CheckedListBox last right-clicked, which
		/// Memorizza_MouseDown stores; any other control type is ignored.
		/// </summary>
		private void selezionaTuttoToolStripMenuItem_Click(object sender, EventArgs e) {
			if(last_mouse_down_control != null && last_mouse_down_control is CheckedListBox) {
				CheckedListBox chkl = (CheckedListBox)last_mouse_down_control;
				for(int i = 0; i < chkl.Items.Count; i++) {
					chkl.SetItemChecked(i, true);
				}
			}
		}

		//Salva il controllo nella variabile privata per agire su di esso
		private void Memorizza_MouseDown(object sender, MouseEventArgs e) {
			// Only a right click is recorded, because that is the click that opens the context
			// menu.
			if(e.Button == MouseButtons.Right) {
				if(sender is Control)
					last_mouse_down_control = (Control)sender;
			}
		}

		private void selezionaNessunoToolStripMenuItem_Click(object sender, EventArgs e) {
			if(last_mouse_down_control != null && last_mouse_down_control is CheckedListBox) {
				CheckedListBox chkl = (CheckedListBox)last_mouse_down_control;
				for(int i = 0; i < chkl.Items.Count; i++) {
					chkl.SetItemChecked(i, false);
				}
			}
		}

		private void invertiSelezioneToolStripMenuItem_Click(object sender, EventArgs e) {
			if(last_mouse_down_control != null && last_mouse_down_control is CheckedListBox) {
				CheckedListBox chkl = (CheckedListBox)last_mouse_down_control;
				for(int i = 0; i < chkl.Items.Count; i++) {
					chkl.SetItemChecked(i, !chkl.GetItemChecked(i));
				}
			}
		}

		/// <summary>
		/// Checks a range typed by the user as 1-based "from" and "to" numbers, both inclusive.
		/// </summary>
		private void selezionaToolStripMenuItem_Click(object sender, EventArgs e) {
			if(last_mouse_down_control != null && last_mouse_down_control is CheckedListBox) {
				// Both bounds become 0-based: entering 3 and 5 checks indices 2, 3 and 4.
				int _da = QConvert.GetIntOrZero(toolStripTextBoxDa.Text) - 1;
				int _a = QConvert.GetIntOrZero(toolStripTextBoxA.Text) - 1;
				// A "from" of 0 or a non-number would give -1, so it is clamped to the first item;
				// a missing "to" gives -1 and the loop checks nothing.
				if(_da < 0) _da = 0;
				CheckedListBox chkl = (CheckedListBox)last_mouse_down_control;
				// The upper bound is also cut at the list length, so a "to" beyond the last item
				// is harmless.
				for(int i = _da; i < chkl.Items.Count && i <= _a; i++) {
					chkl.SetItemChecked(i, true);
				}
			}
		}

		private void deselezionaToolStripMenuItem_Click(object sender, EventArgs e) {
			if(last_mouse_down_control != null && last_mouse_down_control is CheckedListBox) {
				int _da = QConvert.GetIntOrZero(toolStripTextBoxDa.Text) - 1;
				int _a = QConvert.GetIntOrZero(toolStripTextBoxA.Text) - 1;
				if(_da < 0) _da = 0;
				CheckedListBox chkl = (CheckedListBox)last_mouse_down_control;
				for(int i = _da; i < chkl.Items.Count && i <= _a; i++) {
					chkl.SetItemChecked(i, false);
				}
			}
		}
		#endregion

		private void btnSetCodeCliente_Click(object sender, EventArgs e) {
			int cod = lstNumCodiceCliente.SelectedIndex;
			if(cod >= 0) {
				SetCodice(eeprom.codice_utente.utente[cod], txtStringaCodiceUtente, false);
			}
		}
		/// <summary>
		/// Asks for a new code, stores its length and digits as packed nibbles in the structure,
		/// and shows the stored value back in txtBox.
		/// </summary>
		private void SetCodice(Bik3.EEprom.CustomBitmaps.Strutt_codice s_code, TextBox txtBox, bool consenti_lettere_af) {
			BITMAP8[] bm_code = s_code.cifre;

			FrmInsertCode frm = new FrmInsertCode(consenti_lettere_af);
			frm.ShowDialog();
			if(frm.premuto_ok) {
				// Code slots whose first digit is named with the no-check suffix skip the
				// duplicate test; all others must pass VerificaCodiceDoppio, using the first
				// digit's address to skip the slot's own stored code.
				if(bm_code[0].Nome.EndsWith("struct_code_no_chk_cifre.[0]") || VerificaCodiceDoppio(bm_code[0].Address, frm.txtCode1.Text)) {
					if(consenti_lettere_af) {
						s_code.lungh.FromInt(frm.txtCode1.Text.Length);
						BITMAP8.SetCrossNibbleNumericAnd_A_F_String(bm_code, frm.txtCode1.Text);
						txtBox.Text = BITMAP8.GetCrossNibbleNumericAnd_A_F_String(bm_code);
					} else {
						s_code.lungh.FromInt(frm.txtCode1.Text.Length);
						// Numeric codes are right-padded with 'F' to two nibbles per byte: a
						// 4-byte code "1234" is stored as "1234FFFF", while lungh keeps the real
						// length 4.
						BITMAP8.SetCrossNibbleNumericString(bm_code, frm.txtCode1.Text.PadRight(2 * bm_code.Length, 'F'));
						txtBox.Text = BITMAP8.GetCrossNibbleNumericString(bm_code);
					}
				} else
					MessageBox.Show(_TL("Il codice inserito è già in uso oppure è un codice riservato.\nSi prega di sceglierne un altro."), _TL("Codice non impostato"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

				//Sincronizzazione Spot
				for(int i = 0; i < s_code.cifre.Length; i++) {
					// Every digit is queued whenever OK was pressed, even if the code was refused,
					// and all are tied to the text box.
					AddToSync(s_code.cifre[i], txtBox);
				}
			}
		}

		//Verifica che il codice non sia gia' in uso, confrontandolo con tutti i codici presenti in eeprom
		private bool VerificaCodiceDoppio(int curr_address, string codiceCorrente) {
			// Returns true when codiceCorrente may be used; it first rebuilds, as strings, every
			// other code held in the EEPROM.
			List<string> all_code = new List<string>();
			List<BITMAP8> tmpBl = new List<BITMAP8>();
			bool capture = false;
			//Init lista codici
			foreach(BITMAP_N nextB in eeprom.ToBitMapArray()) {
				// The first digit of a code structure at another address starts collection; since
				// capture is set before the check below, that digit is collected too.
				if(curr_address != nextB.Address && nextB.Nome.EndsWith("struct_code_cifre.[0]")) {
					capture = true;
					tmpBl.Clear();
				} else if(capture && nextB.Nome.EndsWith("struct_code_lungh")) {
					int lun = nextB.IntValue;
					capture = false;
					string s_code_nibble = BITMAP8.GetCrossNibbleNumericString(tmpBl.ToArray());
					string s_Code = "";
					int h = 0;
					// If lun is larger than the nibbles collected, the code simply stays shorter.
					while(s_Code.Length < lun && h < s_code_nibble.Length) {
						s_Code += s_code_nibble[h++];
					}
					all_code.Add(s_Code);
				}

				// Only 8-bit bitmaps become digits; other kinds found inside a code structure are
				// skipped.
				if(capture && nextB is BITMAP8) {
					tmpBl.Add(nextB as BITMAP8);
				}
			}

			//Verifica codice doppio
			//Caso nuovo codice mai impostato, non e' doppio:
			if(codiceCorrente == "") return true;
			// The code is split into all digits but the last, and its last digit.
			int codice_cor = codiceCorrente.Length;
			string s_cod = codiceCorrente.Substring(0, codice_cor - 1);
			string w_cod = codiceCorrente.Substring(codice_cor - 1, 1);

			//Non posso effettuare il controllo di codice doppio tramite la comparazione delle stringhe:
			//vanno effettuati una serie di controlli incrociati per le sole ultime cifre, in quanto è possibile usare ad esempio:
			//0 - 9 , 1 - 2 ...
			// Nuova verifica completa
			for(int i = 0; i < all_code.Count; i++) {
				// Blank codes are skipped, and only codes of the same length with the same leading
				// digits are compared.
				if(all_code[i].Trim() != "") {
					int codice_test = all_code[i].Length;
					if(codice_cor == codice_test) {
						string s_cod_test = all_code[i].Substring(0, codice_cor - 1);
						string w_cod_test = all_code[i].Substring(codice_cor - 1, 1);
						if(s_cod == s_cod_test) {
							if(w_cod == w_cod_test) return false;
							// Adjacent last digits also clash: against an existing "1234", both
							// "1233" and "1235" are refused, while "1237" is accepted.
							if(Math.Abs(QConvert.GetIntOrZero(w_cod) - QConvert.GetIntOrZero(w_cod_test)) == 1) return false;
							// 9 and 0 count as adjacent too, so "1230" clashes with "1239".
							if((w_cod == "9" && w_cod_test == "0") || (w_cod == "0" && w_cod_test == "9")) return false;
						}
					}
				}
			}

			// No stored code clashed with the new one.
			return true;
		}

		private void btnSetCodeInstallatore_Click(object sender, EventArgs e) {
			SetCodice(eeprom.codici_servizio.installatore1, txtCodiceInstallatore, false);
		}

		private void btnSetCodeInstallatore2_Click(object sender, EventArgs e) {
			SetCodice(eeprom.codici_servizio.installatore2, txtCodiceInstallatore2, false);
		}

		private void btnSetCodeComunicazione_Click(object sender, EventArgs e) {
			SetCodice(eeprom.codici_servizio.comunicazione, txtCodiceComunicazione, false);
		}

		private void btnSetCodeAccesso_Click(object sender, EventArgs e) {
			SetCodice(eeprom.codici_servizio.accesso, txtCodiceAccesso, true);
		}

		private void btnSetCodeProgr_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// The grid editors work on eeprom directly; after each closes, the matching tab is
		/// reloaded so its controls show the edited values.
		/// </summary>
		private void mostraInModalitàGRIGLIAToolStripMenuItem_Click(object sender, EventArgs e) {
			FrmFastGui frm;
			frm = new FrmFastGui(eeprom, FrmFastGui.TipoGriglia.ZONE);
			frm.WindowState = FormWindowState.Maximized;
			frm.ShowDialog();
			InitZone();
		}

		private void btnFastCodici_Click(object sender, EventArgs e) {
			FrmFastGui frm;
			frm = new FrmFastGui(eeprom, FrmFastGui.TipoGriglia.CODICI);
			frm.WindowState = FormWindowState.Maximized;
			frm.ShowDialog();
			InitCodici();
		}

		private void btnFastGuiOC_Click(object sender, EventArgs e) {
			FrmFastGui frm;
			frm = new FrmFastGui(eeprom, FrmFastGui.TipoGriglia.OC);
			frm.WindowState = FormWindowState.Maximized;
			frm.ShowDialog();
			InitUscite();
		}

		#region Esportazione Nomi
		/// <summary>
		/// Inserts or updates the name for number ns in table tipologia, creating the table and its
		/// columns on first use.
		/// </summary>
		private DataSet ImpostaNome(DataSet ds, string tipologia, int ns, string nome) {
			try {
				DataTable dt;
				if(ds.Tables.Contains(tipologia))
					dt = ds.Tables[tipologia];
				else
					dt = ds.Tables.Add(tipologia);

				if(!dt.Columns.Contains("numero"))
					dt.Columns.Add("numero");
				if(!dt.Columns.Contains("nome"))
					dt.Columns.Add("nome");

				//aggiornamento: se c'e' gia' la riga con il settore lo aggiorno
				bool already_exist = false;
				// All rows with this number are updated, so duplicate rows already in the file
				// stay consistent.
				foreach(DataRow dr in dt.Rows) {
					if(dr["numero"].ToString() == ns.ToString()) {
						dr["nome"] = nome;
						already_exist = true;
					}
				}
				if(!already_exist) {
					DataRow dr;
					dr = dt.Rows.Add();
					dr["numero"] = ns.ToString();
					dr["nome"] = nome;
				}
				return ds;
			} catch {
				// On failure an empty DataSet is returned; the caller here ignores the return
				// value and keeps working on ds.
				return new DataSet();
			}
		}
		/// <summary>
		/// Exports the zone, OC and sector names to a per-panel XML file under .\Languages, named
		/// after IDCentrale and the customer code.
		/// </summary>
		private void label11_Click(object sender, EventArgs e) {
			try {
				//aggiorna il settaggio della centrale
				string idcentr = Bik3Class.IDCentrale.ToString();

				//percorso del file xml
				string xml = ".\\Languages\\IT." + Bik3Class.IDCentrale.ToString() + "." + Bik3Class.mainP.CodiceCliente + ".realtimeString.xml";
				// The existing file is loaded first so entries not rewritten here survive,
				// including those whose name is now blank.
				DataSet ds = new DataSet();
				if(File.Exists(xml))
					ds.ReadXml(xml);

				//leggi le zone
				for(int i = 0; i < Bik3EEprom.MAX_ZONE; i++) {
					string nomezona = BITMAP8.GetAsciiString(eeprom.stringhe.zona[i]).Trim();
					// Only named items are written, with 1-based numbers and a suffix label: zone
					// index 2 named "Ingresso" becomes number 3, "Ingresso [Zona 3]".
					if(nomezona != "") {
						ImpostaNome(ds, "zone", i + 1, nomezona + " [" + _TL("Zona").Trim() + " " + (i + 1).ToString() + "]");
					}
				}
				//leggi le oc
				for(int i = 0; i < Bik3EEprom.MAX_OC; i++) {
					string nomezona = BITMAP8.GetAsciiString(eeprom.stringhe.oc[i]).Trim();
					if(nomezona != "") {
						ImpostaNome(ds, "oc", i + 1, nomezona + " [" + _TL("OC").Trim() + " " + (i + 1).ToString() + "]");
					}
				}
				//leggi i settori
				for(int i = 0; i < Bik3EEprom.MAX_SETTORI; i++) {
					string nomezona = BITMAP8.GetAsciiString(eeprom.stringhe.settore[i]).Trim();
					if(nomezona != "") {
						ImpostaNome(ds, "settori", i + 1, nomezona + " [" + _TL("Settore").Trim() + " " + (i + 1).ToString() + "]");
					}
				}

				// Writes the whole DataSet back, replacing the file.
				ds.WriteXml(xml);
				MessageBox.Show(_TL("Esportazione nomi avvenuta con successo"), _TL("Esportazione ok"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			} catch(Exception ex) {
				MessageBox.Show(_TL("Esportazione nomi avvenuta con errori:\n") + ex.Message, _TL("Errore Esportazione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		/// <summary>
		/// Replaces this panel in its parent container with a tree view of the same EEPROM object.
		/// </summary>
		private void lblDebugEEprom_Click(object sender, EventArgs e) {
			// The tree view is added before this control is removed, because this.Parent becomes
			// null once it is removed.
			this.Parent.Controls.Add(new ctrlTreeView(eeprom));
			this.Parent.Controls.Remove(this);
		}

		/// <summary>
		/// The copy dialog is opened for the zone whose object is stored as the selected list
		/// item's key.
		/// </summary>
		private void btnCopyZona_Click(object sender, EventArgs e) {
			if(lstZoneLogiche.SelectedItem != null) {
				Bik3.EEprom.CustomBitmaps.Zona z = (Bik3.EEprom.CustomBitmaps.Zona)((CoreLib.Class.Utils.CmbItem)lstZoneLogiche.SelectedItem).chiave;
				int n_tab = lstZoneLogiche.SelectedIndex;
				FrmCopyProg frm = new FrmCopyProg(eeprom, n_tab, z);
				frm.ShowDialog();

				//Sync just one element
				if(frm.premuto_ok) {
					// Only one bitmap is queued, but that is enough: in monitor mode SyncNow diffs
					// the whole EEPROM against the last sync, so other bitmaps the copy changed
					// are sent as well.
					AddToSync(z.accensioni, btnCopyZona);
				}
			}

		}

		private void btnCopyOc_Click(object sender, EventArgs e) {
			if(lstUsciteOC.SelectedItem != null) {
				// The OC is read from eeprom.oc by list index, so the list must keep the same
				// order as the array.
				Bik3.EEprom.CustomBitmaps.Oc z = eeprom.oc[lstUsciteOC.SelectedIndex];
				int n_tab = lstUsciteOC.SelectedIndex;
				FrmCopyProg frm = new FrmCopyProg(eeprom, n_tab, z);
				frm.ShowDialog();

				//Sync just one element
				if(frm.premuto_ok) {
					AddToSync(z.settori, btnCopyOc);
				}
			}
		}

		private void btnCopyParU_Click(object sender, EventArgs e) {
			if(lstNumCodiceCliente.SelectedItem != null) {
				Bik3.EEprom.CustomBitmaps.Utente z = eeprom.utente[lstNumCodiceCliente.SelectedIndex];
				int n_tab = lstNumCodiceCliente.SelectedIndex;
				FrmCopyProg frm = new FrmCopyProg(eeprom, n_tab, z);
				frm.ShowDialog();

				//Sync just one element
				if(frm.premuto_ok) {
					AddToSync(z.attributi, btnCopyParU);
				}
			}
		}

		private void btnCopyTel_Click(object sender, EventArgs e) {
			if(lstNTel.SelectedItem != null) {
				int n_tab = lstNTel.SelectedIndex;
				Bik3.EEprom.CustomBitmaps.Ntel z = (Bik3.EEprom.CustomBitmaps.Ntel)((CoreLib.Class.Utils.CmbItem)lstNTel.Items[n_tab]).chiave;
				FrmCopyProg frm = new FrmCopyProg(eeprom, n_tab, z);
				frm.ShowDialog();

				//Sync just one element
				if(frm.premuto_ok) {
					AddToSync(z.utente, btnCopyTel);
				}
			}
		}

		//locale Zone Settori
		private void btnZoneSettori_Click(object sender, EventArgs e) {
			// Edits which sectors include the selected logical zone, through a dialog of one
			// checkbox per sector.
			int index_zona_logica = chkLstSettZone.SelectedIndex;
			if(index_zona_logica >= 0) {
				bool[] val_s = new bool[Bik3EEprom.MAX_SETTORI];
				for(int i = 0; i < val_s.Length; i++) {
					// zone_settori[sector] is a bit array over zones, eight per byte: zone index
					// 10 is byte 1, bit 2.
					val_s[i] = eeprom.zone_settori[i][index_zona_logica / 8].GetAt(index_zona_logica % 8);
				}

				string titolo = _TL("Settori associati");
				string corpoDiv = _TL("Settori associati") + " - " + _TL("N.Zona") + " " + (index_zona_logica + 1);
				// Changes are written back and the sector tab reloaded only when the dialog is
				// confirmed.
				if(MostraProprietaZonaBIT(titolo, corpoDiv, ref val_s, _TL("Settore"))) {
					for(int i = 0; i < val_s.Length; i++) {
						eeprom.zone_settori[i][index_zona_logica / 8].SetAt(index_zona_logica % 8, val_s[i]);
					}
					InitSettori();
				}
			} else {
				MessageBox.Show(_TL("Selezionare una zona"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// On Fenice panels some labels are renamed to that panel's names.
		/// </summary>
		private void ctrlProgrammaEE_Load_1(object sender, EventArgs e) {
			if(isFenice()) {
				chkInstallTelGsm.Text = chkInstallTelGsm.Text.Replace("GSM", "FGSM");
				chkInstallTelPstn.Text = chkInstallTelPstn.Text.Replace("NPSTN B", "PSTN");
				tabPageXWeb.Text = tabPageXWeb.Text.Replace("APP B", "APP");
				chkInstallXWeb.Text = chkInstallXWeb.Text.Replace("APP B", "APP");
			}
		}

		/// <summary>
		/// Stores the chosen radio sensor type in the sensor data array and shows only the
		/// parameter panels that type uses.
		/// </summary>
		private void cmbTipoSensoreRadio_SelectedIndexChanged(object sender, EventArgs e) {
			if(lstZoneLogicheW.SelectedItem != null) {
				int idLog = (int)((CoreLib.Class.Utils.CmbItem)lstZoneLogicheW.SelectedItem).chiave;
				int idSatellite, numeroSens;
				GestoreZone.PosizioniZona posZ;
				GetTipoSatFromIdLogico(idLog, out idSatellite, out posZ, out numeroSens);
				// Sensor data is laid out in blocks of 48 per sensor number: satellite 3, sensor 2
				// gives (2-1)*48 + (3-1) = 50.
				int index_sensore = (numeroSens - 1) * 48 + (idSatellite - 1);

				//salvataggio nuovo tipo
				if(idLog >= 0 && idLog < eeprom.sensoriR.Length) {
					// The sensor data is re-initialised before it is read as an array.
					eeprom.InitDatiSensori();
					byte[] dati_sensori = eeprom.GetDatiSensoriAsArray();
					if(dati_sensori.Length > index_sensore) {
						int ts = (int)((CoreLib.Class.Utils.CmbItem)cmbTipoSensoreRadio.SelectedItem).chiave;
						// The array is written back only when the type really changed.
						if(ts != dati_sensori[index_sensore]) {
							dati_sensori[index_sensore] = (byte)ts;
							eeprom.SetDatiSensoriAsArray(dati_sensori);
						}
						// The panels are refreshed even when the type is unchanged.
						ReloadParamSensori(ts);
					}
				}
			}
		}

		/// <summary>
		/// Bits 0 to 16 of the type's BITMAP32 entry in HT_SENSORI_PARAM each set the visibility of
		/// one parameter panel.
		/// </summary>
		private void ReloadParamSensori(int tipoSensore) {
			//legge i dati su lstStruttureSensori
			if(HT_SENSORI_PARAM.ContainsKey(tipoSensore)) {
				BITMAP32 b = HT_SENSORI_PARAM[tipoSensore];
				pnlSensWAcc.Visible = b.GetAt(0);
				pnlSensWBassoC.Visible = b.GetAt(1);
				pnlSensWAntiMaskSens.Visible = b.GetAt(2);
				pnlSensWIrSens.Visible = b.GetAt(3);
				pnlSensWIrSemionda.Visible = b.GetAt(4);
				pnlSensWMicroSens.Visible = b.GetAt(5);
				pnlSensWAbilMors.Visible = b.GetAt(6);
				pnlSensWSensVibr.Visible = b.GetAt(7);
				pnlSensWImpulsInerz.Visible = b.GetAt(8);
				pnlSensWAbilSensVibr.Visible = b.GetAt(9);
				pnlSensWNumImpVib.Visible = b.GetAt(10);

				pnlSensWAbilitaImmagini.Visible = b.GetAt(11);
				pnlSensWAbilitaAudio.Visible = b.GetAt(12);

				pnlSensWAbilitaAllarmeTemp.Visible = b.GetAt(13);
				pnlSensWAllarmeBassaTemp.Visible = b.GetAt(14);
				pnlSensWOffsetTemp.Visible = b.GetAt(15);
				pnlSensWSogliaAllarmeTemp.Visible = b.GetAt(16);
			} else {
				// A type with no entry in the table hides every parameter panel.
				pnlSensWAcc.Visible = false;
				pnlSensWBassoC.Visible = false;
				pnlSensWAntiMaskSens.Visible = false;
				pnlSensWIrSens.Visible = false;
				pnlSensWIrSemionda.Visible = false;
				pnlSensWMicroSens.Visible = false;
				pnlSensWAbilMors.Visible = false;
				pnlSensWSensVibr.Visible = false;
				pnlSensWImpulsInerz.Visible = false;
				pnlSensWAbilSensVibr.Visible = false;
				pnlSensWNumImpVib.Visible = false;

				pnlSensWAbilitaImmagini.Visible = false;
				pnlSensWAbilitaAudio.Visible = false;

				pnlSensWAbilitaAllarmeTemp.Visible = false;
				pnlSensWAllarmeBassaTemp.Visible = false;
				pnlSensWOffsetTemp.Visible = false;
				pnlSensWSogliaAllarmeTemp.Visible = false;
			}

		}

	}
}
