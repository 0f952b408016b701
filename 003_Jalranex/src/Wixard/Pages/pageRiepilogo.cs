/*
 * Builds the last wizard page, which summarises the collected configuration in a grouped
 * two-column list and exports it to a PDF. SetParams reads every value back from the owning
 * WixardMain and fills one list group per topic with the Show* methods. While filling, it also
 * records which manual PDFs apply to the chosen hardware. The Crea PDF button then lays out a
 * header, the customer record from the database and the list contents with QPrint. It renders that
 * to a multi-page TIFF, converts it with PDFsharp, appends the manuals extracted from a zip
 * archive, and opens the merged file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CalvaTix;
using QPrintFacility;

namespace Jalranex.Wixard.Pages
{
	/// <summary>
	/// Wizard page control; SetParams must be called before the button is used, because the
	/// printing code reads frmWix and the list view filled there.
	/// </summary>
	public class pageRiepilogo : UserControl, IWixardCtrl
	{
		/// <summary>
		/// Translates a fixed label through the program-wide language manager; every user-visible
		/// caption on this page goes through it.
		/// </summary>
		private string _TL(string s) {
			return Program.gestoreLingua.GetStaticTranslation(s);
		}

		/// <summary>
		/// Owning wizard, set by SetParams; every Show* method reads values and sub-values from it.
		/// </summary>
		private WixardMain frmWix;
		private Dictionary<WixardMain.ValuesKey, string> ht_value;
		/// <summary>
		/// Sector count read once in SetParams; the sector-association rows in the keypad, reader,
		/// zone and user groups appear only when it is greater than 1.
		/// </summary>
		private int n_settori;

		private IContainer components;
		private Label lblRiepilogo;
		private ListView lstvRiepilogo;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Button btnPrintPDF;
	
		public pageRiepilogo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clearing lst_files_doc first means the manual list reflects only this pass. The order of
		/// the Show* calls fixes both the order of groups on screen and in the PDF, and the order
		/// in which manuals are appended.
		/// </summary>
		public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value) {
			this.frmWix = frmWix;
			this.ht_value = ht_value;
			this.n_settori = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSettori));
			this.lst_files_doc.Clear();

			ShowCentrale();
			ShowKeyboard();
			ShowEspansioni();
			ShowAttivatori();
			ShowSettori();
			ShowZone();
			ShowAccensioni();
			ShowUtenti();
			ShowChiaviTag();
			ShowOc();
			ShowTelefonico();
			ShowMyApp();
            ShowSirene();
            ShowSireneRadio();
			ShowCodici();

			// Both navigation buttons are enabled because this page does no validation (OnNext and
			// OnPrev always return true).
			frmWix.SetPrevButtonStatus(true);
			frmWix.SetNextButtonStatus(true);
		}
		/// <summary>
		/// Each later flag check overwrites the earlier one, so the last true flag wins: with
		/// isFenice set, "Fenice" is shown whatever the other flags say.
		/// </summary>
		private void ShowCentrale() {
			// Dati Centrale
			int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Dati impianto")));
			AddListItems(g_id, _TL("Codice"), frmWix.GetValue(WixardMain.ValuesKey.CodiceCliente));
            // verificare XTREAM o capture
            string tipo_centrale = "Xtream";
            if (frmWix.isCapture) tipo_centrale = "Capture";
            if (frmWix.isRaptor) tipo_centrale = "Raptor";
            if (frmWix.isEsprit) tipo_centrale = "Esprit";
            if (frmWix.isFenice) tipo_centrale = "Fenice";
			AddListItems(g_id, _TL("Centrale"), tipo_centrale);
		}
		/// <summary>
		/// Manual file-name templates, one per needed document, kept in insertion order and without
		/// duplicates; consumed by AggiungiPdfDocumentazione.
		/// </summary>
		private List<string> lst_files_doc = new List<string>();
		private void AddDocPdfFileName(string s_name) {
			string ext_centrale = "";
            // The "{0}" placeholder is filled later with a language code, so the template can
            // resolve to a localised file or to the English fallback.
            ext_centrale = "{0}-";

			// The suffix follows the panel flags in order, with later checks overriding: isEsprit
			// first selects the raptor suffix and then replaces it with its own, and isFenice
			// overrides all others.
			string ext_type_centrale = "_XTREAM.pdf";
            if (frmWix.isCapture) ext_type_centrale = "_CAPTURE.pdf";
            if (frmWix.isRaptor || frmWix.isEsprit) ext_type_centrale = "_RAPTOR.pdf";
			if (frmWix.isEsprit) ext_type_centrale = "_ESPRIT.pdf";
            if (frmWix.isFenice) ext_type_centrale = "_FENICE.pdf";

			// Example: name "A300" on a panel with only isCapture set gives
			// "{0}-A300_CAPTURE.pdf", which later becomes "IT-A300_CAPTURE.pdf" for Italian.
			// Adding the same name twice leaves one entry.
			string s = ext_centrale + s_name + ext_type_centrale;
			if (!lst_files_doc.Contains(s))
				lst_files_doc.Add(s);
		}
		/// <summary>
		/// Lists each keypad by the type id stored under "keyb&lt;i&gt;", and registers the manual
		/// for that type. An unknown id shows an empty type and adds no manual.
		/// </summary>
		private void ShowKeyboard() {
			int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Tastiere")));
			int n_keys = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroTastiere));
			AddListItems(g_id, _TL("Numero di tastiere installate"), n_keys.ToString());
			for (int i = 0; i < n_keys; i++) {
				string id_type = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroTastiereSub, "keyb" + i);
				string s_type = "";
				if (id_type == "1") {
					s_type = "A300 / A300 PLUS";
					AddDocPdfFileName("A300");
				}
				else if (id_type == "2") {
                    if (frmWix.isEsprit) {
                        s_type = "VENEZIA";
                        AddDocPdfFileName("A500");
                    }
                    else {
					    s_type = "A500 / A500 PLUS";
					    AddDocPdfFileName("A500");
                    }
				}
				else if (id_type == "3") {
					s_type = "A600 / A600 PLUS";
					AddDocPdfFileName("A600");
				}
				else if (id_type == "4") {
					s_type = "ICE";
					AddDocPdfFileName("ICE");
                }
                else if (id_type == "5") {
                    s_type = "A500WS 4";
                    AddDocPdfFileName("A500WS4");
                }
				AddListItems(g_id, _TL("Tastiera") + " " + (i+1), s_type);
				// Builds a " - " separated list of 1-based sector numbers whose "s<j>_k<i>" flag
				// is "1". For example, with 3 sectors and flags on sectors 0 and 2 this gives "1 -
				// 3". If none is set, the value is empty.
				if (n_settori > 1) {
					string s = "";
					for (int j = 0; j < n_settori; j++) {
						string k_id = "s" + j + "_k" + i;
						string v_val = frmWix.GetSubValue(WixardMain.ValuesKey.TastiereSettori, k_id);
						if (v_val == "1") {
							if (s != "") s += " - ";
							s += (j + 1);
						}
					}
					AddListItems(g_id, _TL("Settori associati alla tastiera") + " " + (i+1), s);
				}
			}
		}
		/// <summary>
		/// Returns before creating the group, so Esprit panels get no expansions section at all.
		/// </summary>
		private void ShowEspansioni() {
            if (frmWix.isEsprit) return;    // non usata su Esprit

			int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Espansioni")));
			if (frmWix.GetValue(WixardMain.ValuesKey.EspansioneXexp8) == "1") {
                AddListItems(g_id, _TL("Espansione zone XEXP8 su scheda centrale"), _TL("Si"));
				AddDocPdfFileName("XEXP8");
			}

			int n_exp = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroEspansioni));
			AddListItems(g_id, _TL("Numero di espansioni collegate in seriale"), n_exp.ToString());
			// Each serial expansion shows its name from the wizard's table; its numeric id then
			// selects one, two or four manuals. Ids sharing a manual rely on AddDocPdfFileName to
			// drop duplicates.
			for (int i = 0; i < n_exp; i++) {
				string id_esp = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroEspansioniSub, "esp" + i);
				string nome_esp = frmWix.GetNomeEspansione(QConvert.GetIntOrZero(id_esp));
				AddListItems(g_id, _TL("Espansione") + " " + (i+1), nome_esp);

				if (id_esp == "1") {
					AddDocPdfFileName("XSAT36_XSATPW");
					AddDocPdfFileName("C8_2");
				}
				if (id_esp == "2")
					AddDocPdfFileName("XSATMINI");
				if (id_esp == "8") {
					AddDocPdfFileName("XSATWS2");
					AddDocPdfFileName("XSATWS2_2");
				}
                if (id_esp == "9") {
                    AddDocPdfFileName("XSATWS2");
                    AddDocPdfFileName("XSATWS2_2");
                }
                if (id_esp == "13")
                    AddDocPdfFileName("XGSM485");
				if (id_esp == "16")
                {
					AddDocPdfFileName("XSAT2_XSAT8");
                    AddDocPdfFileName("C8_2");
                }
				if (id_esp == "17")
                {
					AddDocPdfFileName("XSAT2_XSAT8");
                    AddDocPdfFileName("C8_2");
                }
				if (id_esp == "18")
                {
					AddDocPdfFileName("XSAT2_XSAT8");
                    AddDocPdfFileName("C8_2");
                }
				if (id_esp == "20") {
					AddDocPdfFileName("C8");
                    AddDocPdfFileName("C8_2");
                }
                if (id_esp == "21") {
                    AddDocPdfFileName("PWCPT");
                }
                if (id_esp == "24")
                {
                    AddDocPdfFileName("XSATHPMINI");
                    AddDocPdfFileName("XSATHPMINI_2");
                    AddDocPdfFileName("XSATHP");
                    AddDocPdfFileName("XSATHP_2");
                }
			}
		}
		/// <summary>
		/// Also skipped entirely on Esprit. The reader manuals are added once when at least one
		/// reader exists, not once per reader.
		/// </summary>
		private void ShowAttivatori() {
            if (frmWix.isEsprit) return;

			int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Attivatori")));
			int n_att = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroAttivatori));
            if (n_att>0) {
                AddDocPdfFileName("RS");
                AddDocPdfFileName("RS_2");
            }
			AddListItems(g_id, _TL("Numero di lettori chiave installati"), n_att.ToString());
			// Per-reader rows exist only for sector associations. With one sector or fewer, this
			// loop adds nothing beyond the count row.
			for (int i=0; i<n_att; i++) {
				if (n_settori > 1) {
					string s = "";
					for (int j=0; j<n_settori; j++) {
						string a_id = "s" + j + "_a" + i;
						string v_val = frmWix.GetSubValue(WixardMain.ValuesKey.AttivatoriSettori, a_id);
						if (v_val == "1") {
							if (s != "") s += " - ";
							s += (j + 1);
						}
					}
					AddListItems(g_id, _TL("Settori associati all'inseritore") + " " + (i+1), s);
				}
			}
		}
		/// <summary>
		/// Re-reads the sector count into a local that shadows the field. The value comes from the
		/// same key, so it matches the one read in SetParams.
		/// </summary>
		private void ShowSettori() {
			int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Settori")));
			int n_settori = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSettori));
			AddListItems(g_id, _TL("Numero di settori"), n_settori.ToString());
			// Sector names are listed under 1-based labels but read with 0-based "sett<i>" keys.
			for (int i=0; i<n_settori; i++) {
				string s_sett = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroSettoriSub, "sett" + i);
				AddListItems(g_id, _TL("Settore") + " " + (i+1), s_sett);
			}
		}
		/// <summary>
		/// Walks the zone dictionary in key order and lists only enabled zones. The shown number z
		/// is a running count, while the key n addresses the stored data. Example: enabled keys 3
		/// and 7 appear as "Zona 1" and "Zona 2" but read "name_3" and "name_7".
		/// </summary>
		private void ShowZone() {
			int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Zone")));
			int z = 0;
			Dictionary<int, bool> zone_abilitate = frmWix.GetZoneAbilitate();
			foreach (int n in zone_abilitate.Keys) {
				if (zone_abilitate[n]) {
					z++;
					int id_exp = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "per_" + n));
					string desc_exp = frmWix.GetNomeEspansione(id_exp);
					// Terminal text depends on both the peripheral id ("per_<n>") and the terminal
					// index ("mors_<n>"); missing values become 0 through GetIntOrZero.
					string morsetto = frmWix.GetStringaMorsetto(id_exp, QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "mors_" + n)));
					string s_name = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneName, "name_" + n);
					string s_type = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneType, "type_" + n);
					AddListItems(g_id, _TL("Zona") + " " + z + " - " + s_name + "  [" + desc_exp + " " + morsetto + "]", s_type);

					if (n_settori > 1) {
						string s = "";
						for (int j=0; j<n_settori; j++) {
							string a_id = "s" + j + "_z" + n;
							string v_val = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneSettori, a_id);
							if (v_val == "1") {
								if (s != "") s += " - ";
								s += (j + 1);
							}
						}
						AddListItems(g_id, _TL("Settori associati alla zona") + " " + z, s);
					}
				}
			}
			// The zone wiring manual is attached only if at least one zone was enabled.
			if (z > 0)
	            AddDocPdfFileName("COLLEGAMENTI ZONE");
		}
		/// <summary>
		/// Uses the same enabled-zone walk and numbering as ShowZone, so rows line up between the
		/// two groups.
		/// </summary>
		private void ShowAccensioni() {
			int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Accensioni")));
			int z = 0;
			Dictionary<int, bool> zone_abilitate = frmWix.GetZoneAbilitate();
			foreach (int n in zone_abilitate.Keys) {
				if (zone_abilitate[n]) {
					z++;
					string s = "ON";
					// Two fixed arming modes are checked per zone: flag "s0_z<n>" appends HOME and
					// "s1_z<n>" appends AREA. For example, both set gives "ON - HOME - AREA", and
					// neither gives just "ON".
					for (int i=0; i<2; i++) {
						string n_id = "s" + i + "_z" + n;
						bool val = (frmWix.GetSubValue(WixardMain.ValuesKey.AccensioniZone, n_id) == "1");
						if (val && i == 0) s += " - HOME";
						if (val && i == 1) s += " - AREA";
					}
					int id_exp = QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "per_" + n));
					string desc_exp = frmWix.GetNomeEspansione(id_exp);
					string morsetto = frmWix.GetStringaMorsetto(id_exp, QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "mors_" + n)));
					string s_name = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneName, "name_" + n);
					string s_type = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneType, "type_" + n);
					AddListItems(g_id, _TL("Zona") + " " + z + " - " + s_name + "  [" + desc_exp + " " + morsetto + "]", s);
				}
			}
		}
		/// <summary>
		/// Users are read by index 0..count-1; each row shows the name in the label and the user
		/// code as the value.
		/// </summary>
		private void ShowUtenti() {
			int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Utenti")));
			int n_utenti = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.UtentiNum));
			AddListItems(g_id, _TL("Numero di utenti attivi"), n_utenti.ToString());
			for (int i=0; i<n_utenti; i++) {
				string nome = frmWix.GetSubValue(WixardMain.ValuesKey.UtentiNomi, "user_" + i);
				string codice = frmWix.GetSubValue(WixardMain.ValuesKey.UtentiCodici, "code_" + i);
				AddListItems(g_id, _TL("Utente") + " " + (i+1) + " - " + nome, codice);

				if (n_settori > 1) {
					string s = "";
					for (int j=0; j<n_settori; j++) {
						string u_id = "s" + j + "_u" + i;
						string v_val = frmWix.GetSubValue(WixardMain.ValuesKey.UtentiSettori, u_id);
						if (v_val == "1") {
							if (s != "") s += " - ";
							s += (j + 1);
						}
					}
					AddListItems(g_id, _TL("Settori associati all'utente") + " " + (i+1), s);
				}
			}
		}
		/// <summary>
		/// Skipped on Esprit. For each tag, every user whose code equals the tag code gets its own
		/// association row, so one tag can show several users.
		/// </summary>
		private void ShowChiaviTag() {
            if (frmWix.isEsprit) return;

			int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Chiavi")));
			int n_codici = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.ChiaviTagNumero));
			AddListItems(g_id, _TL("Numero di chiavi/tag installati"), n_codici.ToString());
			for (int i=0; i<n_codici; i++) {
				string v_code = frmWix.GetSubValue(WixardMain.ValuesKey.ChiaviTagCodici, "tag" + i);
				AddListItems(g_id, _TL("Chiave/tag") + " " + (i+1), v_code);

				int n_utenti = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.UtentiNum));
				if (n_utenti > 1) {
					for (int j=0; j<n_utenti; j++) {
						string s_code = frmWix.GetSubValue(WixardMain.ValuesKey.UtentiCodici, "code_" + j);
						if (v_code == s_code) {
							AddListItems(g_id, _TL("Utente associato alla chiave") + " " + (i+1), _TL("Utente") + " " + (j+1));
						}
					}
				}
			}
		}
		/// <summary>
		/// Nothing, not even the group, is added unless outputs are enabled. The outputs manual is
		/// added once when the count is positive.
		/// </summary>
		private void ShowOc() {
			if (frmWix.GetValue(WixardMain.ValuesKey.OCAbilitazione) == "1") {
				int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Oc")));
				int n_oc = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.OCNum));
                if (n_oc > 0)
					AddDocPdfFileName("OC");
				for (int i = 0; i < n_oc; i++) {
					string nome = frmWix.GetSubValue(WixardMain.ValuesKey.OCName, "oc" + i);
					string mode = frmWix.GetSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + i);
					// Mode ids map to labels; "0" or any unrecognised value shows "Nessuno".
					string s_mode = _TL("Nessuno");
					if (mode == "1") s_mode = _TL("Acceso/spento");
					if (mode == "2") s_mode = _TL("Allarme/manomissione");
					if (mode == "3") s_mode = _TL("Allarme/guasto");
					if (mode == "4") s_mode = _TL("Utente");
					AddListItems(g_id, _TL("Opzione di attivazione uscita") + " " + (i+1) + " - " + nome, s_mode);
					// Any mode other than "0" shows the activation type. Type "0" is bistable and
					// anything else is impulsive, which also shows a duration. Missing parts
					// default to 0 minutes and 2 seconds, giving "0:2".
					if (mode != "0") {
						if (frmWix.GetSubValue(WixardMain.ValuesKey.OCTempi, "type_" + i) == "0") {
							AddListItems(g_id, _TL("Modi di attivazione uscita") + " " + (i+1), _TL("Bistabile"));
						}
						else {
							AddListItems(g_id, _TL("Modi di attivazione uscita") + " " + (i+1), _TL("Impulsivo"));
							string mm = frmWix.GetSubValue(WixardMain.ValuesKey.OCTempi, "mm_" + i);
							string ss = frmWix.GetSubValue(WixardMain.ValuesKey.OCTempi, "ss_" + i);
							if (mm == "") mm = "0";
							if (ss == "") ss = "2";
							AddListItems(g_id, _TL("Tempo attivazione uscita") + " " + (i+1) + " [mm:ss]", mm + ":" + ss);
						}
					}
				}
			}
		}
		/// <summary>
		/// Shown only when the dialler is enabled. PSTN adds its manual when set. The GSM parameter
		/// selects one of two GSM manuals: "0" means the bus module, and any other value means the
		/// other module.
		/// </summary>
		private void ShowTelefonico() {
			if (frmWix.GetValue(WixardMain.ValuesKey.TelefonicoEnable) == "1") {
				int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Telefonico")));
                if (frmWix.GetValue(WixardMain.ValuesKey.TelefonicoPstn) == "1") {
                    AddListItems(g_id, _TL("Combinatore telefonico PSTN"), _TL("Si"));
                    AddDocPdfFileName("PSTN");
                }
                if (frmWix.GetValue(WixardMain.ValuesKey.TelefonicoGsm) == "1") {
                    AddListItems(g_id, _TL("Combinatore telefonico GSM"), _TL("Si"));
                }
                if (frmWix.GetValue(WixardMain.ValuesKey.TelefonicoGsmParam) == "0") {
                    AddListItems(g_id, _TL("GSM collegato su BUS mod Xgsm 485"), _TL("Si"));
                    AddDocPdfFileName("XGSM485");
                }
                else {
					AddDocPdfFileName("XGSM");
                }

				int t_num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.TelefonicoNum));
				// One block per programmed call. The protocol defaults to the voice label unless
				// the stored code is CID, SIA or SMS, and each of the four event flags adds a row
				// only when "1".
				for (int i=0; i<t_num; i++) {
					AddListItems(g_id, _TL("Telefonata") + " " + (i+1), "");
					string nu = frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "num" + i);
					AddListItems(g_id, "    " + _TL("Numero da chiamare"), nu);
                    string proto = frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "proto" + i);
					string s_proto = _TL("Vocale");
					if (proto == "CID") s_proto = _TL("Contact ID");
					if (proto == "SIA") s_proto = _TL("SIA");
					if (proto == "SMS") s_proto = _TL("SMS");
                    AddListItems(g_id, "   " + _TL("Protocollo"), s_proto);

					if (frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "cal"+i) == "1")
                        AddListItems(g_id, "    " + _TL("Comunica allarme"), _TL("Si"));
					if (frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "cas"+i) == "1")
                        AddListItems(g_id, "    " + _TL("Comunica acceso/spento"), _TL("Si"));
					if (frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "cgu"+i) == "1")
                        AddListItems(g_id, "    " + _TL("Comunica guasti"), _TL("Si"));
					if (frmWix.GetSubValue(WixardMain.ValuesKey.TelParam, "cet"+i) == "1")
                        AddListItems(g_id, "    " + _TL("Comunica eventi telefonici"), _TL("Si"));
				}
			}
		}
		/// <summary>
		/// For the isEsprit or isFenice panels, a single yes/no row is shown and the method returns
		/// early, so Wi-Fi parameters and the web-module manual are never listed there.
		/// </summary>
		private void ShowMyApp() {
			if (frmWix.GetValue(WixardMain.ValuesKey.SyvolorEnable) == "1") {
				int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("DRAMEVAN MyApp")));
                if (frmWix.isEsprit || frmWix.isFenice) {
                    if (frmWix.GetValue(WixardMain.ValuesKey.SyvolorEnable) == "1")
                        AddListItems(g_id, "MIOANTIFURTO", _TL("Si"));
                    else
                        AddListItems(g_id, "MIOANTIFURTO", _TL("No"));
                    return;
                }
                if (frmWix.GetValue(WixardMain.ValuesKey.SyvolorEweb) == "1") {
                    AddListItems(g_id, "ewebplus/ewebwifi", _TL("Si"));
                    AddDocPdfFileName("EWEB_EWEBWIFI");
                }
				string ssid = frmWix.GetSubValue(WixardMain.ValuesKey.SyvolorWifiParam,  "ssid");
				string pw = frmWix.GetSubValue(WixardMain.ValuesKey.SyvolorWifiParam,  "pw");
				string auth = frmWix.GetSubValue(WixardMain.ValuesKey.SyvolorWifiParam,  "auth");
				// Authentication code "1" maps to WPA, "2" to WPA2, and anything else, including
				// empty, to the translated "none".
				string s_auth = _TL("Nessuna");
				if (auth == "1") s_auth = "WPA";
				if (auth == "2") s_auth = "WPA2";

				AddListItems(g_id, _TL("SSID"), ssid);
				AddListItems(g_id, _TL("Autenticazione"), s_auth);
				AddListItems(g_id, _TL("Password"), pw);
			}
		}
        /// <summary>
        /// Per-siren rows depend on two global switches. The on/off notification row appears only
        /// if that feature is enabled and the siren's own flag is "1", and the sound row only if
        /// sounds are enabled and a sound value is stored.
        /// </summary>
        public void ShowSirene() {
            if (frmWix.GetValue(WixardMain.ValuesKey.SireneEnable) == "1") {
                int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Sirena")));
                bool sound_acc_spe = (frmWix.GetValue(WixardMain.ValuesKey.SireneAccesoSpento) == "1");
                bool sound_ena = (frmWix.GetValue(WixardMain.ValuesKey.SireneEnableSound) == "1");
                int n_sir = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.SireneNum));
				if (n_sir > 0)
					AddDocPdfFileName("HP SIRENA");
                for (int i=0; i<n_sir; i++) {
                    AddListItems(g_id, _TL("Sirena ") + " " + (i+1), "");
                    if (sound_acc_spe) {
                        if (frmWix.GetSubValue(WixardMain.ValuesKey.SireneAccesoSpentoParam, "sir" + i) == "1")
                            AddListItems(g_id, "    " + _TL("Comunica Acceso/Spento"), _TL("Si"));
                    }
                    if (sound_ena) {
                        if (frmWix.GetSubValue(WixardMain.ValuesKey.SireneSoundParam, "suono" + i) != "")
                            AddListItems(g_id, "    " + _TL("Tipologia suono"), frmWix.GetSubValue(WixardMain.ValuesKey.SireneSoundParam, "suono" + i));
                    }
                }
            }
        }
        /// <summary>
        /// Runs only for a positive wireless-siren count. The manual chosen depends on whether the
        /// panel is Esprit/Fenice or another family.
        /// </summary>
        public void ShowSireneRadio() {
            if (CalvaTix.QDB3.QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSireneRadio)) > 0) {
                Dictionary<int, string> Sirene_nomi_raptor = Raptor.RaptorClass.GetNomiSireneWireless();
                Dictionary<int, string> Sirene_nomi_xtream = Xtream.XtreamClass.GetNomiSireneWireless();
                Dictionary<int, string> Sirene_nomi_capture = Bik3.Bik3Class.GetNomiSireneWireless();
                int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Sirene Radio")));
                int n_sir = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSireneRadio));
                if (n_sir > 0) {
                    if (frmWix.isEsprit || frmWix.isFenice) AddDocPdfFileName("NTS35WS");
                    else AddDocPdfFileName("CITYWS");
                }
                for (int i=0; i<n_sir; i++) {
                    AddListItems(g_id, _TL("Sirena Radio") + " " + (i+1), "");
                    // Radio siren types are stored under "type_sir_" + i on Xtream, Fenice and
                    // Capture, and in the sensor type slots from 128 ("type_" + (128 + i)) elsewhere.
                    string key_sir = (frmWix.isXtream || frmWix.isFenice || frmWix.isCapture) ? "type_sir_" + i : "type_" + (i + 128);
                    // Missing or non-numeric type values become 0 through GetIntOrZero.
                    int id_sire_w = CalvaTix.QDB3.QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.SensType, key_sir));
                    // The id is checked against the first name table, then the model name is read
                    // from the table matching the panel family: the xtream table for
                    // isXtream/isFenice, the raptor table for isRaptor/isEsprit, and the capture
                    // table otherwise.
                    if (Sirene_nomi_raptor.ContainsKey(id_sire_w)) {
                        if (frmWix.isXtream || frmWix.isFenice)
                            AddListItems(g_id, "    " + _TL("Modello sirena"), Sirene_nomi_xtream[id_sire_w]);
						else if (frmWix.isRaptor || frmWix.isEsprit) {
                            AddListItems(g_id, "    " + _TL("Modello sirena"), Sirene_nomi_raptor[id_sire_w]);
						}
						else
                            AddListItems(g_id, "    " + _TL("Modello sirena"), Sirene_nomi_capture[id_sire_w]);
                    }
                }
            }
        }
		public void ShowCodici() {
			int g_id = lstvRiepilogo.Groups.Add(new ListViewGroup(_TL("Codici")));
			// Installer code is left-padded with zeros to six characters: "123" becomes "000123",
			// and longer values are unchanged.
			string v_code = frmWix.GetValue(WixardMain.ValuesKey.Installatore).PadLeft(6, '0');
			AddListItems(g_id, _TL("Codice installatore"), v_code);
		}

		// Aggiunge una riga alla listview nel gruppo indicato
		private void AddListItems(int g_id, string label, string value) {
			// g_id is the index returned by Groups.Add, so the item joins the group created by the
			// calling Show* method.
			ListViewItem lvi = new ListViewItem(label, lstvRiepilogo.Groups[g_id]);
			lvi.SubItems.Add(value);
			lstvRiepilogo.Items.Add(lvi);
		}

		//Metodi da implementare causa IWixardCtrl
		public bool OnNext() {
			// The summary page imposes no checks, so leaving it in either direction is always
			// allowed.
			return true;
		}

		public bool OnPrev() {
			return true;
		}

		/// <summary>
		/// Working folder for manuals extracted from the archive, relative to the process working
		/// directory; it is deleted and recreated on each export.
		/// </summary>
		private string out_temp_pdf = ".\\Pdf\\tmp\\";
		/// <summary>
		/// Archive holding the manual PDFs; it is read as a zip stream despite its extension.
		/// </summary>
		private string zipdocfile = ".\\Help\\wixardpdfdoc.zarc";

		/// <summary>
		/// Layout constants for the printed pages: tables start at StartY, follow each other DeltaY
		/// apart, and may grow down to MaxY. The page-number footer sits at MaxY + 5.
		/// </summary>
		int StartX = 0;
        int StartY = 25;
        private int DeltaY = 20;
        const int MaxY = 270;

		Font font = new Font("Verdana", 8, FontStyle.Regular);
        Font fontB = new Font("Verdana", 8, FontStyle.Bold);
        Font fontU = new Font("Verdana", 8, FontStyle.Underline);
        Font fontI = new Font("Verdana", 8, FontStyle.Italic);


		/// <summary>
		/// Export flow: lay out pages, print them to a multi-page TIFF, convert it to PDF, then
		/// merge that PDF with the matched manuals into .\Pdf and open the result with the shell.
		/// The button is disabled and DoEvents repaints it before the slow work starts.
		/// </summary>
		private void btnPrintPDF_Click(object sender, EventArgs e) {
			Cursor.Current = Cursors.WaitCursor;
			btnPrintPDF.Enabled = false;
            Application.DoEvents();
            QPrint qp = new QPrint(false);
            qp.PaginOrrizzontale = false;
            qp.SetMargini(0, 0, 0, 0);
            StartPrint(qp);
            try {
				string temp_tiff = System.IO.Path.GetTempFileName() + ".tiff";
				string temp_pdf = System.IO.Path.GetTempFileName() + ".pdf";
                qp.PrintToMultiPageTiff(temp_tiff);
                if (!System.IO.Directory.Exists(".\\Pdf")) {
                    System.IO.Directory.CreateDirectory(".\\Pdf");
                }
				// When conversion fails nothing is merged or opened, but the TIFF is still
				// deleted.
				if (this.TiffToPdf(temp_tiff, temp_pdf)) {
					string out_file = ".\\Pdf\\" + System.IO.Path.GetFileName(temp_pdf);
					List<string> pdf_attach = new List<string>();
					pdf_attach.Add(temp_pdf);
					// The summary PDF is first in the list, so the merged file starts with the
					// summary pages followed by manuals in lst_files_doc order.
					AggiungiPdfDocumentazione(pdf_attach);
					MergePDFs(out_file, pdf_attach.ToArray());
					// Temporary files are removed after merging, since MergePDFs has already
					// copied their pages into out_file; failures while deleting are ignored.
					try { System.IO.Directory.Delete(out_temp_pdf, true); }
					catch {}
					try { System.IO.File.Delete(temp_pdf); }
					catch {}
					System.Diagnostics.Process.Start(out_file);
				}
				System.IO.File.Delete(temp_tiff);
            }
            catch (Exception ex) {
                // Any error in the export is only written to the console. The button and cursor
                // are restored after this in either case.
                Console.WriteLine("Errore generazione pdf wixard: " + ex.Message);
            }
			btnPrintPDF.Enabled = true;
			Cursor.Current = Cursors.Default;
        }
		/// <summary>
		/// Empties the extraction folder first, so only manuals from this export are attached. Each
		/// template is tried with the UI language code in upper case, then with "EN". A manual
		/// found in neither form is skipped without notice.
		/// </summary>
		private void AggiungiPdfDocumentazione(List<string> pdf_attach) {
			try { System.IO.Directory.Delete(out_temp_pdf, true); }
			catch {}
			try { System.IO.Directory.CreateDirectory(out_temp_pdf); }
			catch {}
			foreach (string s in this.lst_files_doc) {
				string fname = string.Format(s, Program.gestoreLingua.language_id.ToUpper());
				if (GetPdfDocFromZip(zipdocfile, out_temp_pdf, fname)) {
					pdf_attach.Add(out_temp_pdf + fname);
				}
				else {
					fname = string.Format(s, "EN");
					if (GetPdfDocFromZip(zipdocfile, out_temp_pdf, fname)) {
						pdf_attach.Add(out_temp_pdf + fname);
					}
				}
			}
		}
		/// <summary>
		/// Estrae un file ".pdf" da un archivio ".zarc"
		/// </summary>
		/// <param name="zipdocfile">Path completo dell'archivio</param>
		/// <param name="out_dir">Directory di output</param>
		/// <param name="fname">Nome del file</param>
		/// <returns></returns>
		private bool GetPdfDocFromZip(string zipdocfile, string out_dir, string fname) {
			// Scans entries sequentially and compares names case-insensitively. The first match is
			// written to out_dir in 32 KB chunks, and the method returns true. It returns false
			// when the archive is absent, no entry matches, or any exception occurs.
			try {
				if (System.IO.File.Exists(zipdocfile)) {
					byte[] buf = new byte[32768];
					ICSharpCode.SharpZipLib.Zip.ZipInputStream zipIn = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(System.IO.File.OpenRead(zipdocfile));
					ICSharpCode.SharpZipLib.Zip.ZipEntry entry = zipIn.GetNextEntry();
					while (entry != null) {
						if (!entry.IsDirectory && entry.Name.ToLower() == fname.ToLower()) {
							using (System.IO.FileStream fs = new System.IO.FileStream(out_dir + fname, System.IO.FileMode.Create)) {
								int sz = 0;
								// Read returns 0 at the end of the entry, so the last pass writes
								// zero bytes and ends the loop.
								do {
									sz = zipIn.Read(buf, 0, buf.Length);
									fs.Write(buf, 0, sz);
								}
								while (sz > 0);
							}
							zipIn.Close();
							return true;
						}
						entry = zipIn.GetNextEntry();
					}
					zipIn.Close();
					return false;
				}
			}
			catch {}
			return false;
		}

		/// <summary>
		/// All content goes into one QPage; later tables are chained through GetNewTable, whose
		/// settings let the layout move on to further pages.
		/// </summary>
		private void StartPrint(QPrint qp) {
			QPage qpage = qp.InsertPage();

            QTable qt = qpage.InsertStaicTable(0, 0, new int[] { 15, 150 });
            qt.InsertRow(18, false);

            qt.InsertCell(1);
            qt.AddImage(Program.gestoreSkin.GetSkinImage("Logo"));

            // Header text combines application name, version and the current local time; the
            // "\n\r" pairs separate its lines.
            string testo = Application.ProductName + " versione " + Application.ProductVersion + "\n\r";
			testo += _TL("Documento stampato in data") + " " + DateTime.Now.ToString() + "\n\r";
            qt.InsertCell(1);
			qt.AddLeftText(testo);

            // The footer table is static and placed just below MaxY; "$PAGE$" is the token passed
            // for the page number.
            QTable qt_pie = qpage.InsertStaicTable(StartX, (MaxY + 5), new int[] { 190 });
            qt_pie.partenza_nuova_tabella_Y = (MaxY + 5);
            qt_pie.InsertRow(5, false);
            qt_pie.InsertCell(1);
            qt_pie.AddRightText(_TL("Pagina N.") + " $PAGE$", fontB);

			PrintDatiCliente(qpage);
			PrintListView(qpage);
		}
		/// <summary>
		/// Prints the customer block heading and separator, then looks up the customer by the
		/// wizard's customer code. The centrale description comes through a left join on code and
		/// version. If the code fails to parse it stays 0, and if no row matches, only the heading
		/// is printed.
		/// </summary>
		private void PrintDatiCliente(QPage qp) {
			string codice = frmWix.GetValue(WixardMain.ValuesKey.CodiceCliente);
			QTable qt = GetNewTable(qp, new int[] {50, 50});
			qt.InsertRow(4, false);
			qt.InsertCell(2);
			qt.AddLeftText(_TL("DATI CLIENTE"), fontB);
			qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));
			using (CalvaTix.QDB3.QDB qdb = new CalvaTix.QDB3.QDB()) {
				string query = "select clienti.*, centrali.descrizione as DescCentrale from clienti left join centrali on (clienti.codice_centrale=centrali.Codice and clienti.Versione=centrali.Versione)";
				long n_codice;
				long.TryParse(codice, out n_codice);
				// The code is inserted as a parsed long, not the raw string, so the query text
				// holds only digits.
				query += " where clienti.codice=" + n_codice;
				qdb.SetQuery(query);
				System.Data.DataTable dt = qdb.GetDataTable();
				if (dt.Rows.Count > 0) {
					qt.InsertRow(5, false);
					// An extra empty row is inserted before the field rows as spacing.
					qt.InsertRow(5, false);
					qt.InsertCell(1);
					qt.AddLeftText(_TL("Codice"), fontI);
					qt.InsertCell(1);
					qt.AddLeftText(qdb.GetRecordString(0, "codice"), font);
					qt.InsertRow(5, false);
					qt.InsertCell(1);
					qt.AddLeftText(_TL("Nome"), fontI);
					qt.InsertCell(1);
					qt.AddLeftText(qdb.GetRecordString(0, "Nome"), font);
					qt.InsertRow(5, false);
					qt.InsertCell(1);
					qt.AddLeftText(_TL("Città"), fontI);
					qt.InsertCell(1);
					qt.AddLeftText(qdb.GetRecordString(0, "Citta"), font);
					qt.InsertRow(5, false);
					qt.InsertCell(1);
					qt.AddLeftText(_TL("Indirizzo"), fontI);
					qt.InsertCell(1);
					qt.AddLeftText(qdb.GetRecordString(0, "indirizzo"), font);
					qt.InsertRow(5, false);
					qt.InsertCell(1);
					qt.AddLeftText(_TL("Telefono"), fontI);
					qt.InsertCell(1);
					qt.AddLeftText(qdb.GetRecordString(0, "telefono"), font);
					qt.InsertRow(5, false);
					qt.InsertCell(1);
					qt.AddLeftText(_TL("Tipo centrale"), fontI);
					qt.InsertCell(1);
					qt.AddLeftText(qdb.GetRecordString(0, "DescCentrale"), font);
				}
			}
			qt.InsertRow(5, false);
		}

		/// <summary>
		/// Reproduces the on-screen list: for each group, a bold header and separator, then every
		/// item whose Group is that group. The list is scanned once per group, so items keep their
		/// on-screen order.
		/// </summary>
		private void PrintListView(QPage qp) {
			// Group
			foreach (ListViewGroup lvg in lstvRiepilogo.Groups) {
				QTable qt = GetNewTable(qp, new int[] { 150, 50 });
				qt.InsertRow(4, false);
				qt.InsertCell(2);
				qt.AddLeftText(lvg.Header, fontB);
				qt.InsertRow(1, false);
				qt.InsertCell(2);
            	qt.AddImage(System.Drawing.Image.FromFile("line.png"));
				qt.InsertRow(5, false);
				qt.InsertRow(5, false);
				foreach (ListViewItem lvi in lstvRiepilogo.Items) {
					if (lvi.Group == lvg) {
						qt.InsertRow(5, false);
						qt.InsertCell(1);
						qt.AddLeftText(lvi.SubItems[0].Text, fontI);
						qt.InsertCell(1);
						qt.AddLeftText(lvi.SubItems[1].Text, fontI);
					}
				}
				qt.InsertRow(5, false);
				qt.InsertRow(5, false);
			}
		}

        /// <summary>
        /// Each TIFF frame becomes one PDF page, set to landscape when the frame is wider than
        /// tall, with the image stretched over the whole page. Returns true after saving, or false
        /// on any exception.
        /// </summary>
        public bool TiffToPdf(string tiff_path, string pdf_path) {
            try {
				PdfSharp.Pdf.PdfDocument pdf_document = new PdfSharp.Pdf.PdfDocument();
				System.Drawing.Bitmap tiff_image = (System.Drawing.Bitmap)System.Drawing.Bitmap.FromFile(tiff_path);
				int numberOfPages = tiff_image.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
				for (int i = 0; i < numberOfPages; i++) {
					tiff_image.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, i);
					// The active frame is copied so the page image is independent of later
					// SelectActiveFrame calls (Mono's Clone copies the first frame only).
					System.Drawing.Bitmap tempBitmap = new System.Drawing.Bitmap(tiff_image);
					string s_img = "img" + i.ToString();

					PdfSharp.Pdf.PdfPage page = pdf_document.AddPage();
					if (tempBitmap.Width > tempBitmap.Height)
						page.Orientation = PdfSharp.PageOrientation.Landscape;
					PdfSharp.Drawing.XGraphics graph = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
					graph.SmoothingMode = PdfSharp.Drawing.XSmoothingMode.HighQuality;
					// PDFsharp's core build takes the frame as a PNG stream.
					System.IO.MemoryStream png = new System.IO.MemoryStream();
					tempBitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
					PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromStream(png);
					// Page size is in points, so the frame fills the page edge to edge regardless
					// of its pixel size.
					graph.DrawImage(img, new PdfSharp.Drawing.XRect(0, 0, (int)page.Width.Point, (int)page.Height.Point));
					tempBitmap.Dispose();
				}
				tiff_image.Dispose();
				pdf_document.Save(pdf_path);
				return true;
			}
			catch {
			}
			return false;
        }
		/// <summary>
		/// Appends every page of each source in the given order; the sources are opened in import
		/// mode so their pages can be copied into the new document.
		/// </summary>
		public static void MergePDFs(string targetPath, params string[] pdfs) {
			using (PdfSharp.Pdf.PdfDocument targetDoc = new PdfSharp.Pdf.PdfDocument()) {
				foreach (string pdf in pdfs) {
					using (PdfSharp.Pdf.PdfDocument pdfDoc = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import)) {
						for (int i=0; i<pdfDoc.PageCount; i++) {
							targetDoc.AddPage(pdfDoc.Pages[i]);
						}
					}
				}
				targetDoc.Save(targetPath);
			}
		}

        /// <summary>
        /// Uses the default DeltaY gap between consecutive tables.
        /// </summary>
        private QTable GetNewTable(QPage qp, params int[] columns_dim) {
            return GetNewTable(DeltaY, qp, columns_dim);
        }
        /// <summary>
        /// Last table placed on each page, so the next dynamic table can be positioned relative to
        /// it.
        /// </summary>
        private Dictionary<QPage, QTable> ht_last_table = new Dictionary<QPage, QTable>();
        /// <summary>
        /// Inserisce una tabella dinamica in base al QTable precedente.
        /// Se il quadro su cui inserire la tabella non ha spazio verticale o se la tabella precedente viene impostata a NEW allora si crea giu' una nuova pagina
        /// </summary>
        /// <param name="qp"></param>
        /// <param name="columns_dim"></param>
        private QTable GetNewTable(int deltaY, QPage qp, params int[] columns_dim) {
            // The first table on a page starts at StartX/StartY, and each later one is placed
            // deltaY below the previous. The start Y and maximum height let a table that overflows
            // continue from StartY on a new page.
            QTable qt;
            QTable last_table = null;
            if (ht_last_table.ContainsKey(qp))
                last_table = ht_last_table[qp];
            if (last_table == null) {
                qt = qp.InsertDinamicTable(StartX, StartY, columns_dim);
            }
            else {
                qt = qp.InsertDinamicTable(last_table, 0, deltaY, columns_dim);
            }
            qt.partenza_nuova_tabella_Y = this.StartY;
            qt.altezza_massima_tabella = MaxY;
            if (ht_last_table.ContainsKey(qp)) {
                ht_last_table[qp] = qt;
            }
            else {
                ht_last_table.Add(qp, qt);
            }
            return qt;
        }
		#region Component Designer generated code
		
		/// <summary>
		/// Libera le risorse utilizzate.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases designer components only when disposing from code, then lets the base
			// control release the rest.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout: a title label, a two-column details list view anchored on all sides,
		/// and the PDF button wired to btnPrintPDF_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblRiepilogo = new System.Windows.Forms.Label();
			this.lstvRiepilogo = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.btnPrintPDF = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblRiepilogo
			// 
			this.lblRiepilogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRiepilogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRiepilogo.Location = new System.Drawing.Point(3, 0);
			this.lblRiepilogo.Name = "lblRiepilogo";
			this.lblRiepilogo.Size = new System.Drawing.Size(628, 68);
			this.lblRiepilogo.TabIndex = 5;
			this.lblRiepilogo.Text = "Riepilogo programmazione";
			// 
			// lstvRiepilogo
			// 
			this.lstvRiepilogo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstvRiepilogo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.lstvRiepilogo.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstvRiepilogo.Location = new System.Drawing.Point(8, 80);
			this.lstvRiepilogo.Name = "lstvRiepilogo";
			this.lstvRiepilogo.Size = new System.Drawing.Size(739, 415);
			this.lstvRiepilogo.TabIndex = 6;
			this.lstvRiepilogo.UseCompatibleStateImageBehavior = false;
			this.lstvRiepilogo.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Attributo";
			this.columnHeader1.Width = 494;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Valore";
			this.columnHeader2.Width = 241;
			// 
			// btnPrintPDF
			// 
			this.btnPrintPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintPDF.Location = new System.Drawing.Point(637, 3);
			this.btnPrintPDF.Name = "btnPrintPDF";
			this.btnPrintPDF.Size = new System.Drawing.Size(110, 30);
			this.btnPrintPDF.TabIndex = 7;
			this.btnPrintPDF.Text = "Crea PDF";
			this.btnPrintPDF.UseVisualStyleBackColor = true;
			this.btnPrintPDF.Click += new System.EventHandler(this.btnPrintPDF_Click);
			// 
			// pageRiepilogo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnPrintPDF);
			this.Controls.Add(this.lstvRiepilogo);
			this.Controls.Add(this.lblRiepilogo);
			this.Name = "pageRiepilogo";
			this.Size = new System.Drawing.Size(750, 498);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
