/*
 * A user control that downloads the event memory of a chosen peripheral and shows it in a grid
 * with a readable description for each event. On load it fills the device combo, either from the
 * devices the connection reports or, if the connection fails, from 16 generic entries. The
 * download button connects to the selected device, reads up to the requested number of events
 * through the A4 protocol and hands them to MostraMemoriaEventi. Descriptions come from a
 * per-language text file, parsed once into a dictionary keyed by the five event codes, where -1
 * acts as a wildcard. Clicking the phone cell opens or reuses a single window that shows the
 * event's phone data.
 */
namespace Foggy.Windows.Panels
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using static CoreLib.Class.Utils;
    using CoreLib.Connections;
    using static CoreLib.Connections.ProtocolloA4;
    using Foggy.Properties;
    using CalvaTix;

    public class pnlStoricoEventi : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label label2;
        private NumericUpDown numEventi;
        private Label label1;
        private Button btnDownloadEvent;
        private DataGridView dgEventi;
        private ComboBox cmbSensore;
        private Label label3;
        /// <summary>
        /// When true, both the device list and the download use fixed sample data and never touch
        /// the connection; the constructor sets it to false.
        /// </summary>
        private bool DEMO_MODE;
        /// <summary>
        /// Taken from FoggyClass.fsp only after EnsureConnection has succeeded, so it reflects the
        /// most recent connection.
        /// </summary>
        public FogSystemProtocol fsp;
        /// <summary>
        /// The one phone-events window this panel reuses; the cell-click handler creates it again
        /// whenever it is null or already disposed.
        /// </summary>
        private FrmMostraEventiTelefono frmET;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. numEventi is limited to 1–1000 and starts at 50, which bounds the
        /// count passed to GetEventiMemoria. The Load event is wired here, so the device combo is
        /// filled only after the control is created.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.numEventi = new NumericUpDown();
            this.label1 = new Label();
            this.btnDownloadEvent = new Button();
            this.dgEventi = new DataGridView();
            this.cmbSensore = new ComboBox();
            this.label3 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.numEventi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEventi)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(380, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(36, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "eventi";
            // 
            // numEventi
            // 
            this.numEventi.Location = new Point(310, 29);
            this.numEventi.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numEventi.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numEventi.Name = "numEventi";
            this.numEventi.Size = new Size(64, 20);
            this.numEventi.TabIndex = 8;
            this.numEventi.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(232, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Scarica i primi";
            // 
            // btnDownloadEvent
            // 
            this.btnDownloadEvent.Location = new Point(422, 26);
            this.btnDownloadEvent.Name = "btnDownloadEvent";
            this.btnDownloadEvent.Size = new Size(75, 23);
            this.btnDownloadEvent.TabIndex = 6;
            this.btnDownloadEvent.Text = "Scarica eventi";
            this.btnDownloadEvent.UseVisualStyleBackColor = true;
            this.btnDownloadEvent.Click += new EventHandler(this.btnDownloadEvent_Click);
            // 
            // dgEventi
            // 
            this.dgEventi.AllowUserToAddRows = false;
            this.dgEventi.AllowUserToDeleteRows = false;
            this.dgEventi.AllowUserToResizeRows = false;
            this.dgEventi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgEventi.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEventi.Location = new Point(6, 79);
            this.dgEventi.Name = "dgEventi";
            this.dgEventi.ReadOnly = true;
            this.dgEventi.RowHeadersVisible = false;
            this.dgEventi.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgEventi.Size = new Size(611, 360);
            this.dgEventi.TabIndex = 10;
            this.dgEventi.CellContentClick += new DataGridViewCellEventHandler(this.dgEventi_CellContentClick);
            // 
            // cmbSensore
            // 
            this.cmbSensore.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSensore.FormattingEnabled = true;
            this.cmbSensore.Location = new Point(6, 26);
            this.cmbSensore.Name = "cmbSensore";
            this.cmbSensore.Size = new Size(182, 21);
            this.cmbSensore.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 10);
            this.label3.Name = "label3";
            this.label3.Size = new Size(83, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Scelta periferica";
            // 
            // pnlStoricoEventi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbSensore);
            this.Controls.Add(this.dgEventi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numEventi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDownloadEvent);
            this.Name = "pnlStoricoEventi";
            this.Size = new Size(649, 442);
            this.Load += new EventHandler(this.pnlStoricoEventi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numEventi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEventi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public pnlStoricoEventi()
        {
            this.InitializeComponent();
            this.DEMO_MODE = false;
        }

        private void btnDownloadEvent_Click(object sender, EventArgs e)
        {
            // The demo branch builds two sample events, with only their codes set, and shows them
            // without any connection or device check.
            if (this.DEMO_MODE)
            {
                EventoMemoria evt = new EventoMemoria();
                evt.evCod1 = 2;
                evt.evCod2 = 128;
                evt.aux = 37;

                EventoMemoria evt2 = new EventoMemoria();
                evt2.evCod1 = 2;
                evt2.evCod2 = 128;
                evt2.aux = 38;
                
                List<EventoMemoria> eventi = new List<EventoMemoria>();
                eventi.Add(evt);
                eventi.Add(evt2);

                this.MostraMemoriaEventi(eventi.ToArray());
                return;
            }
            if (this.cmbSensore.SelectedItem == null)
            {
                return;
            }
            // The selected item's key is the device slot number that LoadCmbPeriferiche stored.
            byte numeroPeriferica = (byte) QConvert.GetIntOrZero(((CmbItem) this.cmbSensore.SelectedItem).chiave);
            bool connected = FoggyClass.EnsureConnection(numeroPeriferica);
            if (!connected)
            {
                MessageBox.Show(this._TL("Azione annullata"), this._TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // fsp is reassigned after each successful connection so the protocol object matches
            // the selected device.
            this.fsp = FoggyClass.fsp;
            // The button is disabled and the wait cursor shown before the blocking read. DoEvents
            // lets the UI repaint first.
            this.btnDownloadEvent.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            ProtocolloA4 _pa4 = this.fsp.GetPa4;
            bool error;
            // The error flag decides whether the grid is refreshed. On error the previous rows
            // stay as they were.
            EventoMemoria[] eventiMemoria = _pa4.GetEventiMemoria((int)this.numEventi.Value, out error);
            if (error)
            {
                MessageBox.Show(this._TL("Errore scarico memoria"), this._TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                this.MostraMemoriaEventi(eventiMemoria);
            }
            // Runs after both the error and success branches, so the button is usable again either
            // way.
            this.btnDownloadEvent.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        private string _TL(string s)
        {
            // Every user-visible message and label prefix goes through the current language's
            // translation lookup.
            return FoggyClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        private void pnlStoricoEventi_Load(object sender, EventArgs e)
        {
            this.LoadCmbPeriferiche();
        }

        private void LoadCmbPeriferiche()
        {
            if (this.DEMO_MODE)
            {
                this.cmbSensore.Items.Add(new CmbItem(0, "DEMO"));
                this.cmbSensore.Items.Add(new CmbItem(0, "DEMO - 2"));
                this.cmbSensore.SelectedIndex = 0;
                return;
            }
            this.cmbSensore.Items.Clear();
            // The current device number is passed to GetDevices, while the connection itself is
            // ensured for device 0.
            byte numeroPeriferica = FoggyClass.NumeroPerifericaCorrente;
            bool connected = FoggyClass.EnsureConnection(0);
            if (connected)
            {
                this.fsp = FoggyClass.fsp;
                // The result is indexed by slot. Only slots whose value equals 4 are listed, keyed
                // by slot and labelled 1-based, so slot 0 becomes "FOGGY 1" with key 0.
                int[] lstDevices = this.fsp.GetDevices(numeroPeriferica);
                for (int i = 0; i < lstDevices.Length; i++)
                {
                    if (lstDevices[i] == 4)
                    {
                        this.cmbSensore.Items.Add(new CmbItem((byte)i, this._TL("FOGGY") + " " + (i + 1).ToString()));
                    }
                }
            }
            else
            {
                // Without a connection, all 16 slots (0 to 15) are offered as "Dispositivo 1" to
                // "Dispositivo 16", because their types cannot be read.
                for (int i = 0; i < 0x10; i++)
                {
                    this.cmbSensore.Items.Add(new CmbItem((byte)i, this._TL("Dispositivo") + " " + (i + 1).ToString()));
                }
            }
            // The first entry is preselected so the download button has a device. An empty list
            // produces a warning instead.
            if (this.cmbSensore.Items.Count > 0)
            {
                this.cmbSensore.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show(this._TL("Nessun dispositivo collegato"), this._TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void MostraMemoriaEventi(EventoMemoria[] eventi)
        {
            this.dgEventi.SuspendLayout();
            // Columns are created only on the first call. Later calls reuse them and only replace
            // the rows.
            if (this.dgEventi.Columns.Count == 0)
            {
                DataGridViewTextBoxColumn viewColumn = new DataGridViewTextBoxColumn();
                viewColumn.Name = "dg_eventi_data";
                viewColumn.HeaderText = "Data Ora Evento";
                // The fill weights 100, 600, 40 and 1 set each column's share of the grid width
                // once AutoSizeColumnsMode is Fill.
                viewColumn.FillWeight = 100f;
                this.dgEventi.Columns.Add(viewColumn);
                viewColumn = new DataGridViewTextBoxColumn();
                viewColumn.Name = "dg_eventi_tipo";
                viewColumn.HeaderText = "Tipologia evento";
                viewColumn.FillWeight = 600f;
                this.dgEventi.Columns.Add(viewColumn);
                DataGridViewImageColumn imgColumn = new DataGridViewImageColumn();
                imgColumn.Name = "dg_eventi_tel";
                imgColumn.HeaderText = "Tel.";
                imgColumn.FillWeight = 40f;
                this.dgEventi.Columns.Add(imgColumn);
                viewColumn = new DataGridViewTextBoxColumn();
                // This hidden column holds the EventoMemoria object itself, so the click handler
                // can get back the event behind a row.
                viewColumn.Name = "dg_eventi_flag";
                viewColumn.HeaderText = "";
                viewColumn.FillWeight = 1f;
                viewColumn.Visible = false;
                this.dgEventi.Columns.Add(viewColumn);
                this.dgEventi.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            // The old rows are cleared each time, so each download replaces the list rather than
            // appending to it.
            this.dgEventi.Rows.Clear();
            foreach (EventoMemoria evt in eventi)
            {
                int NewRow = this.dgEventi.Rows.Add();
                // Each date and time field is zero-padded to two digits, so a value of 7 shows as
                // "07".
                this.dgEventi["dg_eventi_data", NewRow].Value = evt.giorno.ToString("00") + "/" + evt.mese.ToString("00") + "/" + evt.anno.ToString("00") + "  " + evt.ora.ToString("00") + " : " + evt.minuti.ToString("00");
                this.dgEventi["dg_eventi_tipo", NewRow].Value = this.GetDescrizioneEvento(evt);
                this.dgEventi["dg_eventi_tel", NewRow].Value = Resources.Telefono_small;
                this.dgEventi["dg_eventi_flag", NewRow].Value = evt;
            }
            this.dgEventi.ResumeLayout();
        }

        /// <summary>
        /// Maps keys of the form "evCod1.evCod2.zpu_h.zpu_l.aux" to descriptions, with -1 standing
        /// for "any value". It is filled lazily by LoadDescrizioniEvento.
        /// </summary>
        Dictionary<string, DescrizioneEvento> lst_descrizioni_evento = new Dictionary<string, DescrizioneEvento>();
        private string GetDescrizioneEvento(EventoMemoria evt)
        {
            // Loading happens on first use. While the dictionary stays empty, for example because
            // the file is missing, each call tries to load it again.
            if (lst_descrizioni_evento.Count == 0)
                LoadDescrizioniEvento();

            string search_string;

            // Lookups go from the most specific key to the least, and the first match wins. For
            // evCod1=2, evCod2=128, zpu_h=0, zpu_l=5 and aux=37, the first key tried is
            // "2.128.0.5.37" and the last is "2.-1.-1.-1.-1".
            search_string = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            search_string = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + ".-1";
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            search_string = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + ".-1." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            search_string = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + ".-1.-1";
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            search_string = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + ".-1." + evt.zpu_l.ToString() + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            search_string = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + ".-1." + evt.zpu_l.ToString() + ".-1";
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            search_string = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + ".-1.-1." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            // From here on evCod2 is a wildcard. These keys are still tried before
            // "evCod1.evCod2.-1.-1.-1", so a wildcard-evCod2 entry with specific zpu or aux wins
            // over it.
            search_string = evt.evCod1.ToString() + ".-1." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            search_string = evt.evCod1.ToString() + ".-1.-1.-1." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            search_string = evt.evCod1.ToString() + ".-1." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + ".-1";
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            search_string = evt.evCod1.ToString() + ".-1." + evt.zpu_h.ToString() + ".-1.-1";
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            search_string = evt.evCod1.ToString() + ".-1.-1." + evt.zpu_l.ToString() + ".-1";
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            // This key, which pins only the two event codes, is tried only after every pattern
            // with a more specific zpu or aux.
            search_string = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + ".-1.-1.-1";
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);

            search_string = evt.evCod1.ToString() + ".-1.-1.-1.-1";
            if (lst_descrizioni_evento.ContainsKey(search_string))
                return lst_descrizioni_evento[search_string].ToString(evt);


            // When no pattern matches, the raw codes are shown so the event is still listed.
            return string.Format("Evt1={0} ; Evt2={1} ; Zpu_H={2} ; Zpu_L={3} ; Aux= {4}", evt.evCod1, evt.evCod2,evt.zpu_h,evt.zpu_l,evt.aux);
        }

        private void LoadDescrizioniEvento()
        {
            try
            {
                // The path is relative to the working directory, and one file is used per language
                // id. If the file is missing, nothing is loaded and no error is logged.
                string filepath = ".\\Languages\\" + FoggyClass.mainP.GestoreLingua.language_id + ".foggy.eventi.lng";
                // Holds the "#define" names resolved so far. Later defines and event rows can use
                // any name defined on an earlier line.
                Hashtable ht_define = new Hashtable();
                if (File.Exists(filepath))
                {
                    StreamReader sr = new StreamReader(filepath,System.Text.Encoding.UTF8);
                    string line;
                    bool estrai_da_ora = false;
                    while ((line = sr.ReadLine()) != null)
                    {
                        line = NormalizeString(line);
                        try
                        {
                            if (line.StartsWith("#define "))
                            {
                                // Normalisation has already collapsed repeated spaces, so data[1]
                                // is the name and the remaining tokens are joined back into the
                                // value expression.
                                string[] data = line.Split(' ');
                                if (data.Length >= 3)
                                {
                                    string nome_define = data[1].Trim();
                                    string pezzi_row_evento = data[2].Trim();
                                    for (int i = 3; i < data.Length; i++)
                                        pezzi_row_evento += " " + data[i];

                                    int valore_evento = GetEventoRowValue(pezzi_row_evento,ht_define);

                                    // If a name is defined twice, the first value is kept.
                                    if (!ht_define.ContainsKey(nome_define))
                                        ht_define.Add(nome_define, valore_evento);
                                }
                            }

                            // Event rows are read only after the "#ifdef JALRANEX" line. "#define"
                            // lines are handled wherever they appear.
                            if (line.StartsWith("#ifdef JALRANEX"))
                                estrai_da_ora = true;

                            // The flag is never reset, so every non-empty line after the "#ifdef
                            // JALRANEX" marker that does not start with "#" is read as an event
                            // row.
                            if (estrai_da_ora && line != "" && !line.StartsWith("#"))
                            {
                                // Rows have at least six ';'-separated fields: five codes and a
                                // description. Any extra fields are joined back with spaces, so a
                                // ';' inside a description becomes a space.
                                string[] dati = line.Split(';');
                                if (dati.Length >= 6)
                                {
                                    string index_evento_1_s = dati[0].Trim();

                                    string index_evento_2_s = dati[1].Trim();
                                    string index_zpu_h = dati[2].Trim();
                                    string index_zpu_l = dati[3].Trim();
                                    string index_aux = dati[4].Trim();
                                    string descrizione = dati[5].Trim();
                                    for (int i=6;i<dati.Length;i++)
                                        descrizione = descrizione+" "+dati[i];


                                    // Each code field may be a number, a hex literal, a define
                                    // name or a |/& expression. An empty field resolves to -1, the
                                    // wildcard used in the lookup keys.
                                    int index_evento_1 = GetEventoRowValue(index_evento_1_s,ht_define);
                                    int index_evento_2 = GetEventoRowValue(index_evento_2_s,ht_define);
                                    int zpu_h = GetEventoRowValue(index_zpu_h,ht_define);
                                    int zpu_l = GetEventoRowValue(index_zpu_l,ht_define);
                                    int aux = GetEventoRowValue(index_aux,ht_define);

                                    string key = index_evento_1.ToString() + "." + index_evento_2.ToString() + "." + zpu_h.ToString() + "." + zpu_l.ToString() + "." + aux.ToString();

                                    DescrizioneEvento de = new DescrizioneEvento(this, index_evento_1, index_evento_2, zpu_h, zpu_l, aux, descrizione);
                                    // If two rows produce the same key, the first one is kept.
                                    if (!lst_descrizioni_evento.ContainsKey(key))
                                        lst_descrizioni_evento.Add(key, de);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A bad line is logged and skipped, and parsing continues with the
                            // next line.
                            FoggyClass.mainP.GestoreLog.WriteLine("Errore parsing riga {0}. {1}", line, ex.Message);
                        }
                    }

                    sr.Close();
                }
            }
            catch (Exception ex)
            {

                FoggyClass.mainP.GestoreLog.WriteLine("Errore parserizzazione file descrizione eventi. " + ex.Message);
            }
        }

        private string NormalizeString(string s)
        {
            // Removes all parentheses, so grouping is lost and expressions are evaluated flat by
            // GetEventoRowValue. Anything after "//" is dropped, including inside a description.
            s = s.Replace("\t", " ").Replace("\r", "").Replace("\n", "");
            s = s.Replace("(", "").Replace(")", "");
            if (s.IndexOf("//") >= 0)
                s = s.Substring(0, s.IndexOf("//"));

            int len1 = 0;
            int len2 = 0;

            // Replaces double spaces until the length stops changing, so "#define  A\t(0x10) // x"
            // becomes "#define A 0x10".
            do
            {
                len1 = s.Length;
                s = s.Replace("  ", " ");
                len2 = s.Length;
            }
            while (len1 != len2);

            return s.Trim();
        }

        private int GetEventoRowValue(string str_value, Hashtable ht_define)
        {
            int row_value = -1;
            try
            {
                // '|' is checked before '&', so "A|B&C" splits on '|' first and evaluates as A |
                // (B & C). With A=1, B=4 and C=6, that is 1 | 4 = 5.
                if (str_value.Contains("|"))
                {
                    string[] elementi = str_value.Split('|');
                    // OR starts from 0 and AND from -1 (all bits set), so a single element returns
                    // its own value.
                    row_value = 0;
                    foreach (string el in elementi)
                        row_value |= GetEventoRowValue(el.Trim(), ht_define);


                    return row_value;
                }
                else if (str_value.Contains("&"))
                {
                    string[] elementi = str_value.Split('&');
                    row_value = -1;
                    foreach (string el in elementi)
                        row_value &= GetEventoRowValue(el.Trim(), ht_define);

                    return row_value;
                }
                else if (str_value == "")
                    return -1;
                else if (ht_define.ContainsKey(str_value))
                    return (int)ht_define[str_value];
                else if (str_value.Contains("0x") || str_value.Contains("0X"))
                    return int.Parse(str_value.Substring(2), System.Globalization.NumberStyles.HexNumber);
                else if (str_value.Length > 0 && Char.IsNumber(str_value[0]))
                    return QConvert.GetIntOrZero(str_value);

                
            }
            catch
            {
                FoggyClass.mainP.GestoreLog.WriteLine("Impossibile parserizzare la riga " + str_value);
                return -1;
            }

            // Reached for text that is neither empty, a known define, hex nor starting with a
            // digit. It is logged and returns -1, which makes that field a wildcard.
            FoggyClass.mainP.GestoreLog.WriteLine("Nessuna corrispondenza trovata per " + str_value);
            return row_value;
        }

        private string OttieniNome(string tipologia, int ns)
        {
            // Returns only the number as text. The tipologia argument does not affect the result.
            return ns.ToString();
        }

        /// <summary>
        /// Holds one description template. ToString(evt) fills its placeholders with the values of
        /// a specific event.
        /// </summary>
        class DescrizioneEvento
        {
            pnlStoricoEventi ctrl_owner;
            int evt1, evt2, aux, zpu_h, zpu_l;
            public DescrizioneEvento(pnlStoricoEventi ctrl_owner, int evt1, int evt2, int zpu_h, int zpu_l, int aux, string descrizione)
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
            /// Each placeholder becomes the event's value plus one, for 1-based display, and
            /// %evCod2 is padded to three digits. Longer tokens such as %zpu_h, %zpu_l and %zpu_emg
            /// are replaced before %zpu, because replacing %zpu first would eat their prefix.
            /// </summary>
            public string ToString(EventoMemoria evt)
            {
                string descr = this.descrizione;
                int zpu_h = evt.zpu_h;
                int zpu_l = evt.zpu_l;
                // Combines the high and low bytes. For zpu_h=1 and zpu_l=5, zpu is 261, so %zpu
                // becomes "262".
                int zpu = (zpu_h << 8) + zpu_l;
                descr = descr.Replace("%evCod1", (evt.evCod1+1).ToString());
                descr = descr.Replace("%evCod2", (evt.evCod2+1).ToString("000"));
                descr = descr.Replace("%aux", (evt.aux+1).ToString());
                descr = descr.Replace("%zpu_h", (zpu_h+1).ToString());
                descr = descr.Replace("%zpu_l", (zpu_l+1).ToString());
                // Keeps only the low 9 bits. For zpu_h=2 and zpu_l=5, zpu is 517, 517 & 0x1FF = 5,
                // and the text becomes "6".
                descr = descr.Replace("%zpu_emg", ((zpu & 0x1FF) + 1).ToString());
                descr = descr.Replace("%zpu", (zpu+1).ToString());

                if (descr.Contains("%nome_zona"))
                    descr = descr.Replace("%nome_zona", ctrl_owner.OttieniNome("zone", zpu + 1));
                if (descr.Contains("%nome_oc"))
                    descr = descr.Replace("%nome_oc", ctrl_owner.OttieniNome("oc", zpu + 1));
                if (descr.Contains("%nome_utente"))
                    descr = descr.Replace("%nome_utente", ctrl_owner.OttieniNome("utenti", zpu + 1));

                return descr;
            }
            string descrizione;
            /// <summary>
            /// Gives the stored zpu_h and zpu_l of the template, combined the same way as in
            /// ToString(evt).
            /// </summary>
            public ushort Zpu
            {
                get
                {
                    return (ushort)((zpu_h << 8) + zpu_l);
                }
            }
            public override string ToString()
            {
                return descrizione;
            }
        }

        private void dgEventi_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the phone-image column are handled.
            if (dgEventi.Columns[e.ColumnIndex].Name == "dg_eventi_tel")
            {
                EventoMemoria evt = null;
                // A header click has RowIndex -1, so evt stays null and the window is opened
                // without any data.
                if (e.RowIndex >= 0)
                    evt = (EventoMemoria)this.dgEventi["dg_eventi_flag", e.RowIndex].Value;

                if (this.frmET == null)
                {
                    this.frmET = new FrmMostraEventiTelefono();
                    this.frmET.Show();
                }
                // Runs after the null check, so a window the user has closed is replaced by a new
                // one.
                if (this.frmET.IsDisposed)
                {
                    this.frmET = new FrmMostraEventiTelefono();
                    this.frmET.Show();
                }
                if (!this.frmET.IsDisposed && evt != null)
                {
                    this.frmET.AggiornaStato(evt.tel);
                }
                
            }
        }
    }
}
