/*
 * Shows an array of EventoMemoria records in a grid and turns each record's code fields into
 * readable text using templates from a language file. It can also print the grid or export it to
 * CSV. The constructor parses the two codes and then fills the grid. GetDescrizioneEvento loads
 * the template dictionary once, on first use, and tries keys from specific to general.
 * DescrizioneEvento.ToString(evt) fills a template's placeholders and calls back into the form's
 * OttieniNome for names read from an XML file chosen by the two codes. A hidden column keeps each
 * row's record, so a click on the phone column can pass its tel value to a separate window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static CoreLib.Connections.ProtocolloA4;
using System.IO;
using System.Collections;
using Xtream.Windows.Panels;


namespace Jalranex.Forms
{
    public class FrmRemoteConnectStoricoEventi : Form
    {
        /// <summary>
        /// Records given to the constructor; the grid is filled from the same array when the form
        /// is built.
        /// </summary>
        private EventoMemoria[] lst_eventi;
        /// <summary>
        /// Numeric forms of the customer and central codes, as converted by QConvert.GetIntOrZero.
        /// Both stay 0 with the parameterless constructor. Both select the XML name file, and the
        /// central code also selects the description file.
        /// </summary>
        private int current_codice_cliente = 0;
        private int current_codice_centrale = 0;

        private IContainer components = null;
        private DataGridView dgEventi;
        private Button btnPrint;
        private Button btnOk;
        private ContextMenuStrip mnuEventi;
        private ToolStripMenuItem stampaToolStripMenuItem;
        private ToolStripMenuItem stampaTuttiGliEventiToolStripMenuItem;
        private ToolStripMenuItem stampaSoloSelezionatiToolStripMenuItem;
        private ToolStripMenuItem esportaToolStripMenuItem;
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// Looks up the fixed translation of s through the program's language manager; used for
        /// printed titles and dialog texts.
        /// </summary>
        private string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }


        /// <summary>
        /// One template entry from the description file: the five key values it was stored under,
        /// plus a description text with %-placeholders. It holds the owning form so it can resolve
        /// names.
        /// </summary>
        private class DescrizioneEvento
        {
            private int evt1;
            private int evt2;
            private int aux;
            private int zpu_h;
            private int zpu_l;
            private string descrizione;
            private FrmRemoteConnectStoricoEventi ctrl_owner;

            public DescrizioneEvento(FrmRemoteConnectStoricoEventi ctrl_owner, int evt1, int evt2, int zpu_h, int zpu_l, int aux, string descrizione)
            {
                this.ctrl_owner = ctrl_owner;
                this.evt1 = evt1;
                this.evt2 = evt2;
                this.aux = aux;
                this.zpu_h = zpu_h;
                this.zpu_l = zpu_l;
                this.descrizione = descrizione;
            }


            /// <summary>
            /// Fills placeholders from the event passed in, not from the template's own fields, and
            /// shows every number one-based. The bare "%zpu" is replaced last, because replacing it
            /// first would consume the start of "%zpu_h", "%zpu_l" and "%zpu_emg". Example: zpu_h
            /// 2, zpu_l 88 gives zpu 600. Then %zpu_emg becomes (600 &amp; 0x1FF)+1 = 89, %zpu
            /// becomes 601, %zpu_h becomes 3 and %zpu_l becomes 89. evCod2 4 prints as "005".
            /// </summary>
            public string ToString(EventoMemoria evt)
            {
                string s = descrizione;
                int zpu_h = (int)evt.zpu_h;
                int zpu_l = (int)evt.zpu_l;
                int zpu = ((int)zpu_h) << 8;
                zpu += zpu_l;

                s = s.Replace("%evCod1", (evt.evCod1 + 1).ToString());
                s = s.Replace("%evCod2", (evt.evCod2 + 1).ToString("000"));
                s = s.Replace("%aux", (evt.aux + 1).ToString());
                s = s.Replace("%zpu_h", (zpu_h + 1).ToString());
                s = s.Replace("%zpu_l", (zpu_l + 1).ToString());
                s = s.Replace("%zpu_emg", ((int)(zpu & 0x1FF) + 1).ToString());

                s = s.Replace("%zpu", ((int)(zpu & 0xFFF) + 1).ToString());

                // Each name lookup runs only if its token is present, since every OttieniNome call
                // reads the XML file again. Zone, oc and user names use zpu+1, while the sector
                // name uses aux+1. A failed lookup replaces the token with an empty string.
                if (s.Contains("%nome_zona"))
                {
                    s = s.Replace("%nome_zona", ctrl_owner.OttieniNome("zone", zpu + 1));
                }
                if (s.Contains("%nome_oc"))
                {
                    s = s.Replace("%nome_oc", ctrl_owner.OttieniNome("oc", zpu + 1));
                }
                if (s.Contains("%nome_utente"))
                {
                    s = s.Replace("%nome_utente", ctrl_owner.OttieniNome("utenti", zpu + 1));
                }
                if (s.Contains("%nome_settore"))
                {
                    s = s.Replace("%nome_settore", ctrl_owner.OttieniNome("settori", evt.aux + 1));
                }

                return s;
            }


            /// <summary>
            /// High and low parts combined as zpu_h*256+zpu_l and cast to 16 bits; for example, 2
            /// and 3 give 515.
            /// </summary>
            public UInt16 Zpu
            {
                get
                {
                    return (UInt16)((zpu_h << 8) + zpu_l);
                }
            }

            /// <summary>
            /// Returns the raw template with its placeholders still unfilled.
            /// </summary>
            public override string ToString()
            {
                return descrizione;
            }
        }

        /// <summary>
        /// Templates keyed as "evt1.evt2.zpu_h.zpu_l.aux" in decimal, where -1 in any position acts
        /// as a wildcard. LoadDescrizioniEvento fills it and GetDescrizioneEvento reads it.
        /// </summary>
        private Dictionary<string, DescrizioneEvento> lst_descrizioni_evento = new Dictionary<string, DescrizioneEvento>();

        /// <summary>
        /// Builds only the controls; the grid gets no columns or rows.
        /// </summary>
        public FrmRemoteConnectStoricoEventi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The codes must be set before MostraMemoriaEventi runs, because rendering the
        /// descriptions loads the file chosen by the central code and resolves names with both
        /// codes.
        /// </summary>
        public FrmRemoteConnectStoricoEventi(EventoMemoria[] lst_eventi, string codiceCliente, string codiceCentrale)
        {
            InitializeComponent();
            this.lst_eventi = lst_eventi;
            current_codice_cliente = CalvaTix.QConvert.GetIntOrZero(codiceCliente);
            current_codice_centrale = CalvaTix.QConvert.GetIntOrZero(codiceCentrale);
            MostraMemoriaEventi(lst_eventi);
        }



        /// <summary>
        /// Creates the columns only while the grid has none, so a later call just clears and
        /// refills the rows. Layout is suspended while rows are added. Passing a null array throws
        /// in the foreach.
        /// </summary>
        private void MostraMemoriaEventi(EventoMemoria[] eventi)
        {
            dgEventi.SuspendLayout();
            if (dgEventi.Columns.Count == 0)
            {
                DataGridViewTextBoxColumn c_data = new DataGridViewTextBoxColumn();
                c_data.Name = "dg_eventi_data";
                c_data.HeaderText = "Data Ora Evento";
                c_data.FillWeight = 100;
                dgEventi.Columns.Add(c_data);

                DataGridViewTextBoxColumn c_tip = new DataGridViewTextBoxColumn();
                c_tip.Name = "dg_eventi_tipo";
                c_tip.HeaderText = "Tipologia evento";
                c_tip.FillWeight = 600;
                dgEventi.Columns.Add(c_tip);

                DataGridViewImageColumn c_tel = new DataGridViewImageColumn();
                c_tel.Name = "dg_eventi_tel";
                c_tel.HeaderText = "Tel.";
                c_tel.FillWeight = 40;
                dgEventi.Columns.Add(c_tel);

                // hidden columns

                DataGridViewTextBoxColumn c_flag = new DataGridViewTextBoxColumn();
                // Hidden column that stores the EventoMemoria object itself, so the click handler
                // can recover it from the row.
                c_flag.Name = "dg_eventi_flag";
                c_flag.HeaderText = "";
                c_flag.FillWeight = 1;
                c_flag.Visible = false;
                dgEventi.Columns.Add(c_flag);

                dgEventi.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            dgEventi.Rows.Clear();

            foreach (EventoMemoria evento in eventi)
            {
                int ri = dgEventi.Rows.Add();
                // Joins two-digit padded fields; for example, giorno 5, mese 3, anno 24, ora 9 and
                // minuti 7 give "05/03/24  09 : 07".
                dgEventi["dg_eventi_data", ri].Value = evento.giorno.ToString("00") + "/" + evento.mese.ToString("00") + "/" + evento.anno.ToString("00") + "  " + evento.ora.ToString("00") + " : " + evento.minuti.ToString("00");
                dgEventi["dg_eventi_tipo", ri].Value = GetDescrizioneEvento(evento);
                // Every row gets the same phone icon; clicking it is handled in
                // dgEventi_CellContentClick.
                dgEventi["dg_eventi_tel", ri].Value = Properties.Resources.Telefono_small;
                dgEventi["dg_eventi_flag", ri].Value = evento;
            }

            dgEventi.ResumeLayout();
        }


        /// <summary>
        /// Makes sure the templates are loaded, then tries fourteen keys in this fixed order and
        /// renders the first one found with the event's values. Each later key swaps more fields
        /// for the -1 wildcard, but evCod1 is never wildcarded. Example for event 3,1,0,5,2: it
        /// tries "3.1.0.5.2", then "3.1.0.5.-1", "3.1.0.-1.2" and so on, down to "3.-1.-1.-1.-1".
        /// Key patterns outside these fourteen are not looked up.
        /// </summary>
        private string GetDescrizioneEvento(EventoMemoria evt)
        {
            LoadDescrizioniEvento();

            string tmp_key = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            tmp_key = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + ".-1";
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            tmp_key = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + ".-1." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            tmp_key = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + ".-1.-1";
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }


            tmp_key = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + ".-1." + evt.zpu_l.ToString() + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            tmp_key = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + ".-1." + evt.zpu_l.ToString() + ".-1";
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            tmp_key = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + ".-1.-1." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }



            // From here on evCod2 is a wildcard. The evCod1-plus-aux key below is tried before the
            // evCod1-plus-evCod2 key, so it wins when both exist.
            tmp_key = evt.evCod1.ToString() + ".-1." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            tmp_key = evt.evCod1.ToString() + ".-1.-1.-1." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            tmp_key = evt.evCod1.ToString() + ".-1." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + ".-1";
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            tmp_key = evt.evCod1.ToString() + ".-1." + evt.zpu_h.ToString() + ".-1.-1";
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            tmp_key = evt.evCod1.ToString() + ".-1.-1." + evt.zpu_l.ToString() + ".-1";
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            tmp_key = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + ".-1.-1.-1";
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            tmp_key = evt.evCod1.ToString() + ".-1.-1.-1.-1";
            if (lst_descrizioni_evento.ContainsKey(tmp_key))
            {
                return lst_descrizioni_evento[tmp_key].ToString(evt);
            }

            // Without any matching template, the raw zero-based field values are shown.
            return String.Format("Evt1={0} ; Evt2={1} ; Zpu_H={2} ; Zpu_L={3} ; Aux= {4}", evt.evCod1, evt.evCod2, evt.zpu_h, evt.zpu_l, evt.aux);
        }




        /// <summary>
        /// Reads "&lt;language id&gt;.&lt;v&gt;.eventi.lng" from the Languages folder as UTF-8, one
        /// normalized line at a time. It collects #define values and the ';'-separated entries
        /// inside the conditional section. A parse error on one line is logged and only that line
        /// is skipped; a failure outside the line loop is logged and ends loading.
        /// </summary>
        private void LoadDescrizioniEvento()
        {
            // Descriptions load once per form. If the file is missing, unreadable or holds no JALRANEX
            // entries, the dictionary stays empty and the file is tried again for every event.
            if (lst_descrizioni_evento.Count != 0) return;

            try
            {
                // v is 160 for central codes 160 to 163 and 117 for any other code, including 0.
                int v = 117;
                if (current_codice_centrale == 163 || current_codice_centrale == 162 || current_codice_centrale == 161 || current_codice_centrale == 160) v = 160;
                string eventi_file = ".\\Languages\\" + Program.gestoreLingua.language_id + "." + v + ".eventi.lng";
                Hashtable ht_define = new Hashtable();
               
                if (File.Exists(eventi_file))
                {
                    StreamReader sr = new StreamReader(eventi_file, Encoding.UTF8);
                    String line;

                    bool inside_jalranex = false;

                    while ((line = sr.ReadLine()) != null)
                    {
                        // Normalizing first means that tabs, repeated spaces, parentheses and "//"
                        // remarks affect neither the prefix checks nor the splits. This applies to
                        // descriptions too, which lose any "(" or ")" and anything after "//".
                        line = this.NormalizeString(line);

                        try
                        {
                            // Defines are read before the JALRANEX check, so a define anywhere in the
                            // file counts, but only for lines after it. The first definition of a
                            // name wins.
                            if (line.StartsWith("#define "))
                            {
                                // A "#define NAME expr" line is split on spaces. Tokens after the
                                // third are rejoined, so an expression such as "A | B" survives.
                                // The value is evaluated against the defines already read, and a
                                // line with only a name is ignored.
                                string[] l = line.Split(' ');
                                if (l.Length >= 3)
                                {
                                    string key = l[1].Trim();
                                    string valore = l[2].Trim();
                                    for (int i = 3; i < l.Length; i++)
                                    {
                                        valore += " " + l[i];
                                    }
                                    int value = this.GetEventoRowValue(valore, ht_define);

                                    if (!ht_define.ContainsKey(key))
                                    {
                                        ht_define.Add(key, value);
                                    }

                                }
                            }


                            // Once this line is seen, every later line is taken as an event entry
                            // until the section is closed by "#endif".
                            if (line.StartsWith("#ifdef JALRANEX"))
                            {
                                // Any "#endif" ends the section, whichever directive it closes.
                                // Other #ifdef lines leave the state as it is.
                                inside_jalranex = true;
                            }
                            else if (line.StartsWith("#endif"))
                            {
                                inside_jalranex = false;
                            }

                            if (!inside_jalranex) continue;
                            // Directive lines, including the section markers themselves, and empty
                            // lines are never taken as entries.
                            if (line == "" || line.StartsWith("#")) continue;

                            string[] l2 = line.Split(';');

                            // Expected layout is evt1;evt2;zpu_h;zpu_l;aux;description. Fields
                            // beyond the sixth are joined with a space, so a ';' inside a
                            // description becomes a space. Lines with fewer than six fields are
                            // dropped without a log entry.
                            if (l2.Length >= 6)
                            {
                                string evt1 = l2[0].Trim();
                                string evt2 = l2[1].Trim();
                                string zpu_h = l2[2].Trim();
                                string zpu_l = l2[3].Trim();
                                string aux = l2[4].Trim();
                                string descrizione = l2[5].Trim();
                                for (int i = 6; i < l2.Length; i++)
                                {
                                    descrizione += " " + l2[i];
                                }

                                // An empty field or an unknown name evaluates to -1, so it acts as
                                // a wildcard in the lookup keys.
                                int evt_1 = this.GetEventoRowValue(evt1, ht_define);
                                int evt_2 = this.GetEventoRowValue(evt2, ht_define);
                                int zpu_H = this.GetEventoRowValue(zpu_h, ht_define);
                                int zpu_L = this.GetEventoRowValue(zpu_l, ht_define);
                                int aux_ = this.GetEventoRowValue(aux, ht_define);

                                // Same key format as GetDescrizioneEvento builds; for duplicate
                                // keys, the first entry in the file is kept.
                                string key = evt_1.ToString() + "." + evt_2.ToString() + "." + zpu_H.ToString() + "." + zpu_L.ToString() + "." + aux_.ToString();

                                DescrizioneEvento evt = new DescrizioneEvento(this, evt_1, evt_2, zpu_H, zpu_L, aux_, descrizione);

                                if (!lst_descrizioni_evento.ContainsKey(key))
                                {
                                    lst_descrizioni_evento.Add(key, evt);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Program.gestoreLog.WriteLine("Errore parsing riga {0}. {1}", line, ex.Message);
                        }
                    }
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                Program.gestoreLog.WriteLine("Errore parserizzazione file descrizione eventi. " + ex.Message);
            }
        }


        /// <summary>
        /// Example: "  #define\tA   (0x10)  // x" becomes "#define A 0x10". The tab turns into a
        /// space, the parentheses go, the text from "//" is cut, the spaces are collapsed and the
        /// result is trimmed.
        /// </summary>
        private string NormalizeString(string s)
        {
            s = s.Replace("\t", " ");
            s = s.Replace("\r", "");
            s = s.Replace("\n", "");
            s = s.Replace("(", "");
            s = s.Replace(")", "");

            if (s.IndexOf("//") >= 0)
            {
                s = s.Substring(0, s.IndexOf("//"));
            }

            int pre_len, len;
            // Repeats until the length stops changing, because one Replace pass turns three spaces
            // into two.
            do
            {
                pre_len = s.Length;
                s = s.Replace("  ", " ");
                len = s.Length;
            }
            while (pre_len != len);

            return s.Trim();
        }


        /// <summary>
        /// Controlla se nella stringa ci sono variabili da rimpiazzare con # define.
        /// Esempio SEV_EMG_PR15_FIRE OR (255)
        /// ottiene il valore unendolo con '|' oppure '&amp;'.
        /// Se è stato indicato un operatore su due espressioni allora mette 0 se non ha trovato niente
        /// altrimenti -1 e stampa un errore l'operazione di parserizzazione.
        /// </summary>
        /// <param name="str_value"></param>
        /// <param name="ht_define"></param>
        /// <returns></returns>

        private int GetEventoRowValue(string str_value, Hashtable ht_define)
        {
            int value = -1;

            try
            {
                // '|' is split before '&', so '&' binds tighter: "A & B | C" is evaluated as (A &
                // B) | C. An OR starts from 0 and an AND from -1 (all bits set). Example: with A
                // defined as 0x10, "A | 3" gives 16 | 3 = 19. A part that fails returns -1, which
                // turns an OR result into -1 but leaves an AND result unchanged.
                if (str_value.Contains("|"))
                {
                    var vmore = str_value.Split('|');
                    value = 0;
                    foreach (var v in vmore)
                    {
                        value |= this.GetEventoRowValue(v.Trim(), ht_define);
                    }
                    return value;
                }
                if (str_value.Contains("&"))
                {
                    var vmore = str_value.Split('&');
                    value = -1;
                    foreach (var v in vmore)
                    {
                        value &= this.GetEventoRowValue(v.Trim(), ht_define);
                    }
                    return value;
                }
                if (str_value == "")
                {
                    return -1;
                }
                if (ht_define.ContainsKey(str_value))
                {
                    return (int)ht_define[str_value];
                }
                // Takes the text after its first two characters as hexadecimal; a parse error is
                // caught below and returns -1.
                if (str_value.Contains("0x") || str_value.Contains("0X"))
                {
                    return int.Parse(str_value.Substring(2), System.Globalization.NumberStyles.HexNumber);
                }
                if (str_value.Length > 0 && Char.IsNumber(str_value[0]))
                {
                    return CalvaTix.QConvert.GetIntOrZero(str_value);
                }

            }
            catch
            {
                Program.gestoreLog.WriteLine("Impossibile parserizzare la riga " + str_value);
                return -1;
            }

            // Reached for text that is neither a known name, hex nor starting with a digit; the
            // log notes it and -1 is returned.
            Program.gestoreLog.WriteLine("Nessuna corrispondenza trovata per " + str_value);
            return value;
        }


        /// <summary>
        /// Reads ".\Languages\IT.&lt;central&gt;.&lt;customer&gt;.realtimeString.xml" into a new
        /// DataSet on every call; central 161 with customer 42 gives
        /// "IT.161.42.realtimeString.xml". The language part is fixed to "IT", unlike the
        /// description file. A missing file, a missing table or any exception yields "".
        /// </summary>
        private string OttieniNome(string tipologia, int ns)
        {
            try
            {
                string codice_centrale = this.current_codice_centrale.ToString();
                string nome_file = ".\\Languages\\IT." + codice_centrale + "." + current_codice_cliente + ".realtimeString.xml";

                if (!File.Exists(nome_file))
                {
                    return "";
                }

                DataSet ds = new DataSet();
                ds.ReadXml(nome_file);

                if (!ds.Tables.Contains(tipologia)) return "";

                return this.OttieniNome(ds, tipologia, ns);
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Compares the "numero" column as text with ns in decimal and returns the "nome" of the
        /// first matching row, so a stored "07" does not match 7. A null DataSet falls back to the
        /// file-reading overload.
        /// </summary>
        private string OttieniNome(DataSet ds, string tipologia, int ns)
        {
            if (ds == null)
            {
                return this.OttieniNome(tipologia, ns);
            }

            try
            {
                if (!ds.Tables.Contains(tipologia)) return "";

                foreach (DataRow r in ds.Tables[tipologia].Rows)
                {
                    if (r["numero"].ToString() == ns.ToString())
                    {
                        return r["nome"].ToString();
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }



        /// <summary>
        /// Single phone-events window shared by all clicks; it is created again when it is null or
        /// has been disposed after closing.
        /// </summary>
        private FrmMostraEventiTelefono frmET = null;

        /// <summary>
        /// Acts only on the phone column. A click on the header row opens or keeps the window but
        /// leaves its content as it was.
        /// </summary>
        private void dgEventi_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgEventi.Columns[e.ColumnIndex].Name == "dg_eventi_tel")
            {
                EventoMemoria evt = null;
                if (e.RowIndex >= 0)
                {
                    evt = (EventoMemoria)dgEventi["dg_eventi_flag", e.RowIndex].Value;
                }

                if (frmET == null)
                {
                    frmET = new FrmMostraEventiTelefono(Program.gestoreLingua);
                    frmET.Show();
                }
                else if (frmET.IsDisposed)
                {
                    frmET = new FrmMostraEventiTelefono(Program.gestoreLingua);
                    frmET.Show();
                }

                if (!frmET.IsDisposed && evt != null)
                {
                    // Shows the tel data of the clicked row's event in the shared window.
                    frmET.AggiornaStato(evt.tel);
                }
            }
        }

        /// <summary>
        /// Loads the print settings, then builds one page. A static header table holds the logo, a
        /// title with product name, version and current time, and the "$PAGE$" text passed as is to
        /// the print library. A dynamic table below it, starting at Y 30 with a maximum height of
        /// 270, receives every grid row.
        /// </summary>
        private void stampaTuttiGliEventiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QPrintFacility.QPrint.LoadXMLSettings(".\\Config\\init.xml");
            QPrintFacility.QPrint Print = new QPrintFacility.QPrint();

            QPrintFacility.QPage page1 = Print.InsertPage();


            QPrintFacility.QTable nuova_tabella_header = page1.InsertStaicTable(0, 0, new int[] { 15, 130 });
            nuova_tabella_header.InsertRow(18, false);
            nuova_tabella_header.InsertCell(1);
            nuova_tabella_header.AddImage(Program.gestoreSkin.GetSkinImage("Logo"));

            string titolo = Application.ProductName + " vers. " + Application.ProductVersion + "\n\r";
            titolo += _TL("Stampa memoria eventi del") + " " + DateTime.Now.ToString();

            nuova_tabella_header.InsertCell(1);
            nuova_tabella_header.AddLeftText(titolo);

            nuova_tabella_header.InsertCell(1);
            nuova_tabella_header.AddLeftText("$PAGE$");


            QPrintFacility.QTable nuova_tabella = page1.InsertDinamicTable(0, 30, new int[] { 60, 100 });
            nuova_tabella.partenza_nuova_tabella_Y = 30;
            nuova_tabella.altezza_massima_tabella = 270;

            PrintGriglia(nuova_tabella, false);

            Print.Print();
        }

        /// <summary>
        /// Copies the first two grid columns, date and description, by index into rows of height 4.
        /// When solo_selezionate is true, rows the user has not selected are skipped. Both cells
        /// are always set by MostraMemoriaEventi.
        /// </summary>
        private void PrintGriglia(QPrintFacility.QTable qt, bool solo_selezionate)
        {
            for (int i = 0; i < dgEventi.Rows.Count; i++)
            {
                if (solo_selezionate && !dgEventi.Rows[i].Selected) continue;

                qt.InsertRow(4, false);

                qt.InsertCell(1);
                qt.AddLeftText(dgEventi[0, i].Value.ToString());

                qt.InsertCell(1);
                qt.AddLeftText(dgEventi[1, i].Value.ToString());
            }
        }

        /// <summary>
        /// Same as printing all events, except for the title wording and that only the selected
        /// rows are printed.
        /// </summary>
        private void stampaSoloSelezionatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QPrintFacility.QPrint.LoadXMLSettings(".\\Config\\init.xml");
            QPrintFacility.QPrint Print = new QPrintFacility.QPrint();

            QPrintFacility.QPage page1 = Print.InsertPage();


            QPrintFacility.QTable nuova_tabella_header = page1.InsertStaicTable(0, 0, new int[] { 15, 130 });
            nuova_tabella_header.InsertRow(18, false);
            nuova_tabella_header.InsertCell(1);
            nuova_tabella_header.AddImage(Program.gestoreSkin.GetSkinImage("Logo"));

            string titolo = Application.ProductName + " versione " + Application.ProductVersion + "\n\r";
            titolo += _TL("Stampa memoria eventi del") + " " + DateTime.Now.ToString();

            nuova_tabella_header.InsertCell(1);
            nuova_tabella_header.AddLeftText(titolo);

            nuova_tabella_header.InsertCell(1);
            nuova_tabella_header.AddLeftText("$PAGE$");


            QPrintFacility.QTable nuova_tabella = page1.InsertDinamicTable(0, 30, new int[] { 60, 100 });
            nuova_tabella.partenza_nuova_tabella_Y = 30;
            nuova_tabella.altezza_massima_tabella = 270;

            PrintGriglia(nuova_tabella, true);

            Print.Print();
        }

        /// <summary>
        /// Builds the text before the dialog opens: one "date;description" line per grid row, with
        /// no header row. Semicolons inside values become commas, so each line keeps exactly two
        /// fields. The file is written in UTF-8 and replaces any existing file, and failures are
        /// reported in a message box.
        /// </summary>
        private void esportaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < dgEventi.Rows.Count; i++)
            {
                sb.AppendLine(dgEventi[0, i].Value.ToString().Replace(";", ",") + ";" + dgEventi[1, i].Value.ToString().Replace(";", ","));
            }

            saveFileDialog.Reset();
            saveFileDialog.Title = _TL("Salva eventi su file CSV");
            saveFileDialog.InitialDirectory = Application.StartupPath;
            saveFileDialog.FileName = "Eventi_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            saveFileDialog.Filter = "CSV files (*.csv)|*.csv";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    StreamWriter writer = new StreamWriter(saveFileDialog.FileName, false, Encoding.UTF8);
                    writer.Write(sb.ToString());
                    writer.Close();
                    MessageBox.Show(_TL("File salvato con successo"), _TL("Save CSV file"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch
                {
                    MessageBox.Show(_TL("Errore salvataggio file"), _TL("Save CSV file"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Opens the print/export menu at the button's top-left corner.
            mnuEventi.Show(btnPrint, 0, 0);
        }

        /// <summary>
        /// Disposes the designer-owned components, including the context menu, before the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up a read-only, full-row-select grid with no user-added or deleted rows, and wires
        /// all event handlers. The grid columns are not created here but in MostraMemoriaEventi.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dgEventi = new DataGridView();
            this.btnPrint = new Button();
            this.btnOk = new Button();
            this.mnuEventi = new ContextMenuStrip(this.components);
            this.stampaToolStripMenuItem = new ToolStripMenuItem();
            this.stampaTuttiGliEventiToolStripMenuItem = new ToolStripMenuItem();
            this.stampaSoloSelezionatiToolStripMenuItem = new ToolStripMenuItem();
            this.esportaToolStripMenuItem = new ToolStripMenuItem();
            this.saveFileDialog = new SaveFileDialog();
            ((ISupportInitialize)(this.dgEventi)).BeginInit();
            this.mnuEventi.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgEventi
            // 
            this.dgEventi.AllowUserToAddRows = false;
            this.dgEventi.AllowUserToDeleteRows = false;
            this.dgEventi.AllowUserToResizeRows = false;
            this.dgEventi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgEventi.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEventi.Location = new Point(12, 12);
            this.dgEventi.Name = "dgEventi";
            this.dgEventi.ReadOnly = true;
            this.dgEventi.RowHeadersVisible = false;
            this.dgEventi.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgEventi.Size = new Size(666, 388);
            this.dgEventi.TabIndex = 1;
            this.dgEventi.CellContentClick += new DataGridViewCellEventHandler(this.dgEventi_CellContentClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnPrint.Location = new Point(12, 406);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(128, 23);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.Text = "Stampa / Esporta";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(550, 406);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(128, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "Chiudi";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // mnuEventi
            // 
            this.mnuEventi.Items.AddRange(new ToolStripItem[] {
            this.stampaToolStripMenuItem,
            this.esportaToolStripMenuItem});
            this.mnuEventi.Name = "mnuEventi";
            this.mnuEventi.Size = new Size(157, 48);
            // 
            // stampaToolStripMenuItem
            // 
            this.stampaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.stampaTuttiGliEventiToolStripMenuItem,
            this.stampaSoloSelezionatiToolStripMenuItem});
            this.stampaToolStripMenuItem.Name = "stampaToolStripMenuItem";
            this.stampaToolStripMenuItem.Size = new Size(156, 22);
            this.stampaToolStripMenuItem.Text = "Stampa";
            // 
            // stampaTuttiGliEventiToolStripMenuItem
            // 
            this.stampaTuttiGliEventiToolStripMenuItem.Name = "stampaTuttiGliEventiToolStripMenuItem";
            this.stampaTuttiGliEventiToolStripMenuItem.Size = new Size(197, 22);
            this.stampaTuttiGliEventiToolStripMenuItem.Text = "Stampa tutti gli eventi";
            this.stampaTuttiGliEventiToolStripMenuItem.Click += new EventHandler(this.stampaTuttiGliEventiToolStripMenuItem_Click);
            // 
            // stampaSoloSelezionatiToolStripMenuItem
            // 
            this.stampaSoloSelezionatiToolStripMenuItem.Name = "stampaSoloSelezionatiToolStripMenuItem";
            this.stampaSoloSelezionatiToolStripMenuItem.Size = new Size(197, 22);
            this.stampaSoloSelezionatiToolStripMenuItem.Text = "Stampa solo selezionati";
            this.stampaSoloSelezionatiToolStripMenuItem.Click += new EventHandler(this.stampaSoloSelezionatiToolStripMenuItem_Click);
            // 
            // esportaToolStripMenuItem
            // 
            this.esportaToolStripMenuItem.Name = "esportaToolStripMenuItem";
            this.esportaToolStripMenuItem.Size = new Size(156, 22);
            this.esportaToolStripMenuItem.Text = "Esporta su file...";
            this.esportaToolStripMenuItem.Click += new EventHandler(this.esportaToolStripMenuItem_Click);
            // 
            // FrmRemoteConnectStoricoEventi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(690, 438);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.dgEventi);
            this.Name = "FrmRemoteConnectStoricoEventi";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((ISupportInitialize)(this.dgEventi)).EndInit();
            this.mnuEventi.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
