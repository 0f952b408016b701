/*
 * Keeps one general dictionary, loaded by LoadLanguageFile, plus a cache of per-panel dictionaries
 * read lazily from the same folder and language id. Traduci is the single lookup: the panel
 * dictionary it is given comes first, then the general one, then the debug marking. TranslateForm
 * walks a control tree recursively, including tool strip items, grid headers and context menus,
 * and passes each text through Traduci. LoadLanguageFile must run first, since the panel file
 * names are built from the folder and language id it sets. LoadEEpromFile chooses which panel's
 * texts SetBitmapTranslation uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CoreLib.EEProm;

namespace CoreLib.Class
{
    /// <summary>
    /// Translates the program's texts from a language file: UTF-8 lines "text=translation"
    /// (split at the first '='; "\n" stands for a new line; other lines are ignored). A text the
    /// file lacks stays as it is; in debug mode it is shown as "#text" and logged once.
    /// LoadLanguageFile(".\Languages\IT") reads ".\Languages\IT" or ".\Languages\IT.lng" and sets
    /// language_id "IT"; a panel's own texts (bitmap descriptions, its forms) are in
    /// "IT.&lt;id&gt;.lng" beside it.
    /// </summary>
    public class GestoreLingua
    {
        /// <summary>
        /// A text that already starts with this mark is returned unchanged, so translating a form
        /// twice in debug mode does not produce "##".
        /// </summary>
        public const string MARCA_NON_TRADOTTO = "#";

        private readonly bool debug;
        /// <summary>
        /// Replaced as a whole by each LoadLanguageFile call, and emptied when no file is found.
        /// </summary>
        private Dictionary<string, string> testi = new Dictionary<string, string>();
        /// <summary>
        /// Read only by SetBitmapTranslation; LoadEEpromFile sets it.
        /// </summary>
        private Dictionary<string, string> testiEEprom = new Dictionary<string, string>();
        /// <summary>
        /// A panel whose file is missing is cached as null, so that file is not looked for again
        /// until LoadLanguageFile clears the cache.
        /// </summary>
        private readonly Dictionary<int, Dictionary<string, string>> testiCentrale = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// HashSet.Add returns false for a text already present, so each missing text is logged
        /// once per instance.
        /// </summary>
        private readonly HashSet<string> mancanti = new HashSet<string>();
        private string cartella = "";

        public CalvaTix.QLog GestoreLog;
        public string language_id = "";

        public GestoreLingua(bool debug)
        {
            this.debug = debug;
        }

        #region File
        private static Dictionary<string, string> LeggiFile(string file)
        {
            if (!File.Exists(file))
                return null;
            Dictionary<string, string> ret = new Dictionary<string, string>();
            foreach (string riga in File.ReadAllLines(file, Encoding.UTF8))
            {
                int i = riga.IndexOf('=');
                // Skips lines with no '=' and lines that begin with '=' (an empty key). A key that
                // appears again overwrites the earlier one.
                if (i <= 0)
                    continue;
                // The two characters backslash-n become a real newline in both the key and the
                // value, so the line "A\nB=X\nY" maps the text "A", newline, "B" to "X", newline,
                // "Y".
                ret[riga.Substring(0, i).Replace("\\n", "\n")] = riga.Substring(i + 1).Replace("\\n", "\n");
            }
            return ret;
        }

        public bool LoadLanguageFile(string path)
        {
            // For ".\Languages\IT.lng", cartella is ".\Languages\" and nome is "IT". With no
            // separator, sep is -1, so cartella is "" and nome is the whole path.
            int sep = path.LastIndexOfAny(new char[] { '\\', '/' });
            cartella = path.Substring(0, sep + 1);
            string nome = path.Substring(sep + 1);
            if (nome.EndsWith(".lng", StringComparison.OrdinalIgnoreCase))
                nome = nome.Substring(0, nome.Length - 4);
            language_id = nome;
            // Panel file names depend on cartella and language_id, so the panel texts cached for
            // the previous language are dropped.
            testiCentrale.Clear();
            // The path is tried as given, then with ".lng" added. When the path already ends in
            // ".lng", both tries open the same file.
            Dictionary<string, string> letti = LeggiFile(path) ?? LeggiFile(cartella + nome + ".lng");
            if (letti == null)
            {
                Log("File lingua non trovato: " + path);
                // language_id and cartella keep the new values even though no file was found, so
                // texts pass unchanged (or marked, in debug).
                testi = new Dictionary<string, string>();
                return false;
            }
            testi = letti;
            return true;
        }

        private Dictionary<string, string> TestiCentrale(int idCentrale)
        {
            if (!testiCentrale.ContainsKey(idCentrale))
                testiCentrale[idCentrale] = LeggiFile(cartella + language_id + "." + idCentrale + ".lng");
            return testiCentrale[idCentrale];
        }

        /// <summary>
        /// Takes the panel's texts for SetBitmapTranslation; false when the panel has no file.
        /// </summary>
        public bool LoadEEpromFile(int idCentrale)
        {
            Dictionary<string, string> letti = TestiCentrale(idCentrale);
            // When the panel has no file, testiEEprom keeps whatever texts it held before.
            if (letti == null)
                return false;
            testiEEprom = letti;
            return true;
        }
        #endregion

        private void Log(string s)
        {
            if (GestoreLog != null)
                GestoreLog.WriteLine(s);
        }

        private string Traduci(string testo, Dictionary<string, string> primo)
        {
            if (string.IsNullOrEmpty(testo) || testo.StartsWith(MARCA_NON_TRADOTTO))
                return testo;
            string t;
            // The panel dictionary is checked first, so its entries override the general ones for
            // the same text.
            if ((primo != null && primo.TryGetValue(testo, out t)) || testi.TryGetValue(testo, out t))
                return t;
            if (!debug)
                return testo;
            if (mancanti.Add(testo))
                Log("Traduzione mancante: " + testo);
            return MARCA_NON_TRADOTTO + testo;
        }

        public string GetStaticTranslation(string testo)
        {
            return Traduci(testo, null);
        }

        #region Form e controlli
        public void TranslateForm(Control c)
        {
            TraduciControllo(c, null);
        }

        /// <summary>
        /// As TranslateForm(c), the panel's own texts first.
        /// </summary>
        public void TranslateForm(Control c, int idCentrale)
        {
            TraduciControllo(c, TestiCentrale(idCentrale));
        }

        private void TraduciControllo(Control c, Dictionary<string, string> primo)
        {
            // Skips editable and list controls so that user data and item text are not replaced.
            if (!(c is TextBoxBase || c is ListControl || c is UpDownBase || c is DateTimePicker))
                c.Text = Traduci(c.Text, primo);
            // Tool strip items, grid column headers and context menus are not in c.Controls, so
            // each is translated here separately.
            if (c is ToolStrip)
                TraduciVoci(((ToolStrip)c).Items, primo);
            if (c is DataGridView)
                foreach (DataGridViewColumn col in ((DataGridView)c).Columns)
                    col.HeaderText = Traduci(col.HeaderText, primo);
            if (c.ContextMenuStrip != null)
                TraduciVoci(c.ContextMenuStrip.Items, primo);
            foreach (Control figlio in c.Controls)
                TraduciControllo(figlio, primo);
        }

        private void TraduciVoci(ToolStripItemCollection voci, Dictionary<string, string> primo)
        {
            foreach (ToolStripItem voce in voci)
            {
                voce.Text = Traduci(voce.Text, primo);
                // Recurses into drop-down items so that nested submenus are translated too.
                if (voce is ToolStripDropDownItem)
                    TraduciVoci(((ToolStripDropDownItem)voce).DropDownItems, primo);
            }
        }

        public void TraduciMenuContestuale(ContextMenuStrip menu)
        {
            TraduciVoci(menu.Items, null);
        }

        public void TraduciStatusStrip(StatusStrip strip)
        {
            TraduciVoci(strip.Items, null);
        }
        #endregion

        #region Bitmap
        /// <summary>
        /// Sets each bitmap's Descrizione to the translation of its Nome (the flag id) or, failing
        /// that, of its Descrizione, from the panel's texts loaded by LoadEEpromFile.
        /// </summary>
        public void SetBitmapTranslation(BITMAP_N[] bitmaps)
        {
            foreach (BITMAP_N b in bitmaps)
            {
                string t;
                // Nome is looked up directly, not through Traduci, so a missing Nome is never
                // marked. Example: Nome "F12" has no entry and Descrizione is "Allarme", so
                // Descrizione becomes the translation of "Allarme", or "#Allarme" in debug mode.
                if (!string.IsNullOrEmpty(b.Nome) && (testiEEprom.TryGetValue(b.Nome, out t) || testi.TryGetValue(b.Nome, out t)))
                    b.Descrizione = t;
                else
                    b.Descrizione = Traduci(string.IsNullOrEmpty(b.Descrizione) ? b.Nome : b.Descrizione, testiEEprom);
            }
        }
        #endregion
    }
}
