/*
 * Imports synchronisation files from the Sync\IN folder into the database. The constructor scans
 * the folder once and sorts the file paths into lists by name suffix or extension, and the getters
 * return those lists. Each Load method takes one path. Fixed-width text files are parsed line by
 * line against the DefLoader table definitions, while XML, SQL and BIN files each take their own
 * path to the database. The text and XML loaders send progress to the shared BackgroundWorker as a
 * copied ThreadMessage each time the integer percentage changes.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Xml;
using CalvaTix.QDB3;

namespace Jalranex.Class
{
    class DataLoader
    {
        /// <summary>
        /// Source of table definitions. Fixed-width layouts, primary keys, column checks and table
        /// creation all come from it.
        /// </summary>
        DefLoader dl;
        /// <summary>
        /// Progress for every loader goes through ReportProgress on this worker, so it must have
        /// WorkerReportsProgress enabled or the call throws.
        /// </summary>
        BackgroundWorker bgw;
        /// <summary>
        /// The lists hold full paths in the sorted order of the folder scan. Besides .txt files,
        /// lista_txt also receives files ending in "arc".
        /// </summary>
        ArrayList lista_rep = new ArrayList();
        ArrayList lista_iup = new ArrayList();
        ArrayList lista_del = new ArrayList();
        ArrayList lista_txt = new ArrayList();
        ArrayList lista_sql = new ArrayList();
        ArrayList lista_xml = new ArrayList();
        ArrayList lista_bin = new ArrayList();

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="dl"></param>
        /// <param name="bw"></param>
        public DataLoader (DefLoader dl, BackgroundWorker bw)
        {
            this.dl = dl;
            this.bgw = bw;
            // The lists are filled only here, so files that arrive in the folder later are not
            // seen by this instance.
            LoadImportFiles();
        }

        /// <summary>
        /// il file di configurazione non contiene le tabelle sorgenti
        /// occorre recuperarle nella dir Sync/IN
        /// </summary>
        private void LoadImportFiles ()
        {
            lista_rep = new ArrayList();
            lista_iup = new ArrayList();
            lista_del = new ArrayList();
            lista_txt = new ArrayList();
            // The path is relative to the process working directory, and GetFiles throws if the
            // folder does not exist.
            string[] files = Directory.GetFiles(".\\Sync\\IN\\");
            // Sorting the full paths means each list keeps its files in alphabetical order, and
            // the later tests never change that order.
            Array.Sort(files);
            foreach (string s in files)
            {
                // The rep, iup and del tests look at the name without its last extension, and they
                // run first. So "articoli.iup.txt" goes to the iup list, not the txt list. The
                // other tests check the end of the whole path. Files that match no test are
                // ignored.
                string fn = Path.GetFileNameWithoutExtension(s).ToLower();
                string ext = s.ToLower();
                if (fn.EndsWith("rep"))
                    lista_rep.Add(s);
                else if (fn.EndsWith("iup"))
                    lista_iup.Add(s);
                else if (fn.EndsWith("del"))
                    lista_del.Add(s);
                else if (ext.EndsWith("txt"))
                    lista_txt.Add(s);
                else if (ext.EndsWith("arc"))
                    lista_txt.Add(s);
                else if (ext.EndsWith("sql"))
                    lista_sql.Add(s);
                else if (ext.EndsWith("xml"))
                    lista_xml.Add(s);
                else if (ext.EndsWith("bin"))
                    lista_bin.Add(s);
            }
        }

        public ArrayList GetRepFiles ()
        {
            return lista_rep;
        }

        public ArrayList GetIupFiles ()
        {
            return lista_iup;
        }

        public ArrayList GetDelFiles ()
        {
            return lista_del;
        }

        public ArrayList GetXmlFiles()
        {
            return lista_xml;
        }

        public ArrayList GetBinFiles ()
        {
            return lista_bin;
        }

        public ArrayList GetTxtFiles ()
        {
            return lista_txt;
        }

        public ArrayList GetSqlFiles ()
        {
            return lista_sql;
        }

        /// <summary>
        /// Loads a fixed-width file as insert-or-update. Up to three extensions are stripped to get
        /// the table name, so "articoli.iup.txt" gives "articoli".
        /// </summary>
        public void LoadIupData (string nome_file)
        {
            string nome_tabella = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(nome_file)));
            // Aggiorno il db
            string nome_tab_reale = nome_tabella;
            // Files for indocmaster and indocdetails are parsed with their own definitions but
            // written to docmaster and docdetails.
            if (nome_tabella.ToLower () == "indocmaster")
                nome_tab_reale = "docmaster";
            if (nome_tabella.ToLower () == "indocdetails")
                nome_tab_reale = "docdetails";
            // The database table is brought in line with the definition before any row is written.
            dl.UpdateTableDBToCurrentDef(nome_tab_reale, nome_tabella);
            // Invio il messaggio
            ThreadMessage tm = new ThreadMessage();
            tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP2;
            tm.info2 = nome_tabella;
            FileInfo fi = new FileInfo(nome_file);
            tm.totale2 = fi.Length;
            tm.avanzamento2 = 0;
            // Starting at -1 makes the first line send a report, and after that only a change in
            // the whole percentage sends one.
            int percentualeCorrente = -1;
            //
            StreamReader sr = new StreamReader(nome_file, Encoding.Default);
            string line;
            // Transazione per il db
            using (QDB q = new QDB())
            {
                // All lines of the file go into one transaction, which is committed only after the
                // last line.
                q.InitTransazione();
                while ((line = sr.ReadLine()) != null)
                {
                    // Progress counts characters plus two per line. This equals the byte size only
                    // for single-byte text with CRLF endings.
                    tm.avanzamento2 += line.Length + 2; // Compenso per il /r/n
                    if (tm.GetPercentualeAvanzamento2() != percentualeCorrente)
                    {
                        percentualeCorrente = (int)tm.GetPercentualeAvanzamento2();
                        ThreadMessage tm2 = new ThreadMessage();
                        // A copy is sent because ReportProgress hands the object to the UI side
                        // asynchronously while tm keeps changing.
                        tm2.CopyValueFrom(tm);
                        bgw.ReportProgress(0, tm2);
                    }
                    //
                    QParam p = GetQParamFromLine(nome_tabella, line, dl);
                    if (p != null)
                    {
                        // The key clause is rebuilt for every row. For example, key columns codice
                        // and riga on MSSQL give "codice=@codice AND riga=@riga", which binds to
                        // the values of the same names in p.
                        ArrayList primary_key = dl.GetPrimaryKey(nome_tabella);
                        StringBuilder where_clause = new StringBuilder();
                        foreach (string s in primary_key)
                        {
                            if (where_clause.Length > 0)
                                where_clause.Append(" AND ");
                            // Parameter prefixes differ by driver: "?name" for MySQL, "@name" in
                            // lower case for SQLite and MSSQL.
                            if (GlobalQDB.Driver == QDB.DRIVERS.MYSQL5)
                                where_clause.Append(s + "=?" + s);
                            if (GlobalQDB.Driver == QDB.DRIVERS.SQLITE3 || GlobalQDB.Driver == QDB.DRIVERS.MSSQL)
                                where_clause.Append(s + "=@" + s.ToLower());
                        }
                        // Update/Insert
                        bool ins = q.Insert(nome_tab_reale, p);
                        if (!ins)
                            q.Update(nome_tab_reale, p, "WHERE " + where_clause);
                        // Override degli exported flag per paranoia
                        if (nome_tab_reale.ToLower() == "docmaster" || nome_tab_reale.ToLower() == "docdetails")
                            q.ExecuteQuery("UPDATE " + nome_tab_reale + " SET " + nome_tab_reale + "_exported_=1 WHERE " + where_clause, p);
                    }
                }
                q.CommitTransazione();
            }
            sr.Close();
        }

        /// <summary>
        /// Processes a del file. For each parsed line it runs a DELETE on the row that matches the
        /// line's primary key. The table name is used as it stands, without the docmaster mapping
        /// of LoadIupData.
        /// </summary>
        public void LoadDelData (string nome_file)
        {
            string nome_tabella = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(nome_file)));
            // Invio il messaggio
            ThreadMessage tm = new ThreadMessage();
            tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP2;
            tm.info2 = nome_tabella;
            FileInfo fi = new FileInfo(nome_file);
            tm.totale2 = fi.Length;
            tm.avanzamento2 = 0;
            int percentualeCorrente = -1;
            //
            StreamReader sr = new StreamReader(nome_file, Encoding.Default);
            string line;
            // Transazione per il db
            using (QDB q = new QDB())
            {
                q.InitTransazione();
                while ((line = sr.ReadLine()) != null)
                {
                    tm.avanzamento2 += line.Length + 2; // Compenso per il /r/n
                    if (tm.GetPercentualeAvanzamento2() != percentualeCorrente)
                    {
                        percentualeCorrente = (int)tm.GetPercentualeAvanzamento2();
                        ThreadMessage tm2 = new ThreadMessage();
                        tm2.CopyValueFrom(tm);
                        bgw.ReportProgress(0, tm2);
                    }
                    //
                    QParam p = GetQParamFromLine(nome_tabella, line, dl);
                    if (p != null)
                        q.Insert(nome_tabella, p);
                    // Prima della delete creo il parametro
                    if (p != null)
                    {
                        ArrayList primary_key = dl.GetPrimaryKey(nome_tabella);
                        StringBuilder where_clause = new StringBuilder();
                        foreach (string s in primary_key)
                        {
                            if (where_clause.Length > 0)
                                where_clause.Append(" AND ");
                            if (GlobalQDB.Driver == QDB.DRIVERS.MYSQL5)
                                where_clause.Append(s + "=?" + s);
                            if (GlobalQDB.Driver == QDB.DRIVERS.SQLITE3 || GlobalQDB.Driver == QDB.DRIVERS.MSSQL)
                                where_clause.Append(s + "=@" + s.ToLower());
                        }
                        // The key values come from the parsed line through p, so only the row with
                        // that key is affected.
                        q.ExecuteQuery("DELETE FROM " + nome_tabella + " WHERE " + where_clause, p);
                    }
                }
                q.CommitTransazione();
            }
            sr.Close();
        }

        /// <summary>
        /// Replaces the whole content of a table with the rows of a rep file. The table name is
        /// taken by up to three extension strips, as in LoadIupData.
        /// </summary>
        public void LoadRepData (string nome_file)
        {
            string nome_tabella = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(nome_file)));
            // Invio il messaggio
            ThreadMessage tm = new ThreadMessage();
            tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP2;
            tm.info2 = nome_tabella;
            FileInfo fi = new FileInfo(nome_file);
            tm.totale2 = fi.Length;
            tm.avanzamento2 = 0;
            int percentualeCorrente = -1;
            //
            StreamReader sr = new StreamReader(nome_file, Encoding.Default);
            string line;
            // Transazione per il db
            using (QDB q = new QDB())
            {
                // The table is created from its definition before the transaction starts, so the
                // DELETE and inserts below have a target.
                dl.CreateTableOnDB(nome_tabella, true, true);
                q.InitTransazione();
                // Every existing row is removed inside the same transaction as the inserts, so
                // after the commit the table holds only the file's rows.
                q.ExecuteQuery("DELETE FROM " + nome_tabella);
                while ((line = sr.ReadLine()) != null)
                {
                    tm.avanzamento2 += line.Length + 2; // Compenso per il /r/n
                    if (tm.GetPercentualeAvanzamento2() != percentualeCorrente)
                    {
                        percentualeCorrente = (int)tm.GetPercentualeAvanzamento2();
                        ThreadMessage tm2 = new ThreadMessage();
                        tm2.CopyValueFrom(tm);
                        bgw.ReportProgress(0, tm2);
                    }
                    //
                    QParam p = GetQParamFromLine(nome_tabella, line, dl);
                    if (p != null)
                        q.Insert(nome_tabella, p);
                }
                q.CommitTransazione();
            }
            sr.Close();
        }

        /// <summary>
        /// Like LoadRepData, but only two extensions are stripped, so "articoli.txt" or
        /// "articoli.arc" gives "articoli".
        /// </summary>
        public void LoadTxtData (string nome_file)
        {
            string nome_tabella = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(nome_file));
            // Invio il messaggio
            ThreadMessage tm = new ThreadMessage();
            tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP2;
            tm.info2 = nome_tabella;
            FileInfo fi = new FileInfo(nome_file);
            tm.totale2 = fi.Length;
            tm.avanzamento2 = 0;
            int percentualeCorrente = -1;
            //
            StreamReader sr = new StreamReader(nome_file, Encoding.Default);
            string line;
            // Transazione per il db
            using (QDB q = new QDB())
            {
                dl.CreateTableOnDB(nome_tabella, true, true);
                q.InitTransazione();
                q.ExecuteQuery("DELETE FROM " + nome_tabella);
                while ((line = sr.ReadLine()) != null)
                {
                    tm.avanzamento2 += line.Length + 2; // Compenso per il /r/n
                    if (tm.GetPercentualeAvanzamento2() != percentualeCorrente)
                    {
                        percentualeCorrente = (int)tm.GetPercentualeAvanzamento2();
                        ThreadMessage tm2 = new ThreadMessage();
                        tm2.CopyValueFrom(tm);
                        bgw.ReportProgress(0, tm2);
                    }
                    //
                    QParam p = GetQParamFromLine(nome_tabella, line, dl);
                    if (p != null)
                        q.Insert(nome_tabella, p);
                }
                q.CommitTransazione();
            }
            sr.Close();
        }

        /// <summary>
        /// Sends the whole file to ExecuteQuery as one command text, with no parameters and no
        /// transaction of its own. The text is written to the log first.
        /// </summary>
        public void LoadSqlData(string nome_file)
        {
            StreamReader sr = new StreamReader(nome_file, Encoding.Default);
            string line = sr.ReadToEnd();
            sr.Close();
            using (QDB q = new QDB())
            {
                Program.gestoreLog.WriteLine(line);
                q.ExecuteQuery(line);
            }
        }

        /// <summary>
        /// Upserts the rows of an XML DataSet into the table named after the file, so
        /// "articoli.xml" gives "articoli", and then sets that table's exported flag.
        /// </summary>
        public void LoadXmlData(string nome_file, bool exported_flag)
        {
            string nome_tabella = Path.GetFileNameWithoutExtension(Path.GetFileName(nome_file));
            DataSet ds = null;
            // A parse error is swallowed. ds then stays non-null but may have no tables, and the
            // Count check below decides whether anything is loaded.
            try
            {
                ds = new DataSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTDs prohibited and no resolver, the reader fetches no external entities or
                // documents.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader xr = XmlReader.Create(nome_file, settings))
                    ds.ReadXml(xr);
            }
            catch
            { }
            if (ds != null && ds.Tables.Count > 0)
            {
                // Invio il messaggio
                ThreadMessage tm = new ThreadMessage();
                tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP2;
                tm.info2 = nome_tabella;
                // Progress is counted in rows, and only the first table of the DataSet is ever
                // read.
                tm.totale2 = ds.Tables[0].Rows.Count;
                tm.avanzamento2 = 0;
                int percentualeCorrente = -1;
                //
                using (QDB q = new QDB())
                {
                    // One QParam is reused across rows and cleared at the start of each.
                    QParam p = new QParam();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        tm.avanzamento2 += 1;
                        if (tm.GetPercentualeAvanzamento2() != percentualeCorrente)
                        {
                            percentualeCorrente = (int)tm.GetPercentualeAvanzamento2();
                            ThreadMessage tm2 = new ThreadMessage();
                            tm2.CopyValueFrom(tm);
                            bgw.ReportProgress(0, tm2);
                        }
                        //
                        Hashtable timestamps = new Hashtable(); // Elenco dei campi timestamp per eseguire il controllo di aggiornamento automatico

                        p.Clear();
                        foreach (DataColumn dc in dr.Table.Columns)
                        {
                            string col_name = dc.ColumnName.ToLower();
                            // Colonna esiste sul db?
                            if (dl.ColumnExist(nome_tabella, col_name))
                            {
                                // Any column whose name contains "timestamp" is also used as an
                                // update condition below.
                                if (col_name.Contains("timestamp"))
                                    if (!timestamps.ContainsKey(col_name))
                                        timestamps.Add(col_name, dr[col_name].ToString());
                                    else
                                        timestamps[col_name] = dr[col_name].ToString();
                                p.Add(col_name, dr[col_name]);
                            }
                        }
                        // Rows with none of the table's columns are skipped.
                        if (p.HashTable.Count > 0)
                        {
                            ArrayList primary_key = dl.GetPrimaryKey(nome_tabella);
                            StringBuilder where_clause = new StringBuilder();
                            foreach (string s in primary_key)
                            {
                                if (where_clause.Length > 0)
                                    where_clause.Append(" AND ");
                                if (GlobalQDB.Driver == QDB.DRIVERS.MYSQL5)
                                    where_clause.Append(s + "=?" + s);
                                if (GlobalQDB.Driver == QDB.DRIVERS.SQLITE3 || GlobalQDB.Driver == QDB.DRIVERS.MSSQL)
                                    where_clause.Append(s + "=@" + s.ToLower());
                            }
                            // The update applies only when the stored timestamp is not newer than
                            // the incoming one. For example, key codice plus ts_timestamp on MSSQL
                            // gives "codice=@codice AND ts_timestamp<=@ts_timestamp".
                            foreach (string s in timestamps.Keys)
                            {
                                if (where_clause.Length > 0)
                                    where_clause.Append(" AND ");
                                if (GlobalQDB.Driver == QDB.DRIVERS.MYSQL5)
                                    where_clause.Append(s + "<=?" + s);
                                if (GlobalQDB.Driver == QDB.DRIVERS.SQLITE3 || GlobalQDB.Driver == QDB.DRIVERS.MSSQL)
                                    where_clause.Append(s + "<=@" + s.ToLower());
                            }

                            // Update/Insert
                            bool ins = q.Insert(nome_tabella, p);
                            // When Insert returns false, the row is updated under the key and
                            // timestamp conditions.
                            if (!ins)
                                q.Update(nome_tabella, p, "WHERE " + where_clause);
                            // Override degli exported flag per paranoia
                            // (per il momento di static li usa anche sulle altre tebelle)
                            if (exported_flag)
                                p.Add(nome_tabella + "_exported_", 1);
                            else
                                p.Add(nome_tabella + "_exported_", 0);

                            q.Update(nome_tabella, p, "WHERE " + where_clause);
                        }
                    }
                }
                ds.Dispose();
            }
        }

        /// <summary>
        /// Expects a name such as "Update.12.3.HEXY.BIN", which gives codice 12 and versione 3.
        /// Names with fewer than four dot-separated parts, or a first part other than "update", are
        /// ignored.
        /// </summary>
        public void LoadBinData (string nome_file)
        {
            string[] splitted_file = Path.GetFileName(nome_file).Split('.');
            // Update.x.y.HEXY.BIN
            if (splitted_file.Length > 3 && splitted_file[0].ToLower() == "update")
            {
                try
                {
                    int codice = QConvert.GetIntOrZero(splitted_file[1]);
                    int versione = QConvert.GetIntOrZero(splitted_file[2]);
                    // Leggo il file binario
                    FileStream fs = new FileStream(nome_file, FileMode.Open);
                    ArrayList arl = new ArrayList();
                    int bytenumber = 0;
                    while ((bytenumber = fs.ReadByte()) >= 0)
                        arl.Add(Convert.ToByte(bytenumber));
                    byte[] data = (byte[])arl.ToArray(typeof(byte));
                    fs.Close();
                    // converto in base64
                    string b64 = Convert.ToBase64String(data);
                    // Apro il db e aggiorno la centrale
                    QParam p = new QParam();
                    p.Add("codice", codice);
                    p.Add("versione", versione);
                    p.Add("EEPromDefault", b64);
                    using (QDB q = new QDB())
                    {
                        // The WHERE clause uses @ parameter names whatever driver is set. Only the
                        // centrali row matching both codice and versione is updated.
                        q.Update("centrali", p, "where codice=@codice and versione=@versione");
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Crea un qparam dalla riga del file, basandosi sulle informazioni contenute nel def, separate da ;
        /// </summary>
        /// <param name="nome_tabella"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        private QParam GetQParamFromLine (string nome_tabella, string line, DefLoader dl)
        {
            // Definitions are looked up by the lowercased table name. If there is none, the method
            // returns null and the caller skips the line.
            if (dl.ht_def_file.Contains(nome_tabella.ToLower()))
            {
                ArrayList arl = (ArrayList)dl.ht_def_file[nome_tabella.ToLower()];
                while (line.EndsWith("\r") || line.EndsWith("\n"))
                    line = line.Substring(0, line.Length - 2);
                // Fields are read by position. For definition rows AN;5;codice and N;3;qta, the
                // line "AB   012" gives codice "AB" and qta parsed from "012".
                int start = 0;
                int linelen = line.Length;
                // Nuovo qp
                QParam p = new QParam();
                // Scansiono i valori
                foreach (DefRow dr in arl)
                {
                    // A field is read only when it lies fully within the line. In the example
                    // above, a 7-character line would skip qta.
                    if (dr.length > 0 && (start + dr.length <= linelen))
                    {
                        // Alfanumerico
                        if (dr.tipo == TIPO_COLONNA.AN)
                            p.Add(dr.name.Trim(), line.Substring(start, dr.length).TrimEnd(' '));
                        // Numerico
                        if (dr.tipo == TIPO_COLONNA.N)
                            p.Add(dr.name.Trim(), QConvert.GetIntOrZero(line.Substring(start, dr.length)));
                    }
                    // start moves forward even for skipped fields, so later fields keep their
                    // positions. Zero-length rows take no characters.
                    start += dr.length;
                }
                return p;
            }
            return null;
        }
    }

    /// <summary>
    /// One column of a fixed-width table definition: name, type, width in characters, and index and
    /// key flags.
    /// </summary>
    public class DefRow
    {
        public string name = "";
        public TIPO_COLONNA tipo = TIPO_COLONNA.AN;
        public int length = 0;
        public bool index = false;
        public bool key = false;
        public int destlen = 0;
        public override string ToString()
        {
            // Renders the definition line, for example "AN;5;codice;index;key" when both flags are
            // set.
            string s = tipo.ToString() + ";" + length + ";" + name;
            if (index)
                s += ";index";
            if (key)
                s += ";key";
            return s;
        }
    }
}
