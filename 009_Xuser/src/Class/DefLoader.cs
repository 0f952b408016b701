using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Data;
using System.IO;

using CalvaTix.QDB3;

namespace Jalranex.Class
{
    /// <summary>
    /// Holds the parsed layouts in memory; the database is only touched by the constructor,
    /// UpdateTableDBToCurrentDef and CreateTableOnDB.
    /// </summary>
    public class DefLoader
    {
        /// <summary>
        /// Maps a lowercased table name (the .def file name without extension) to an ArrayList of
        /// DefRow in file order; every lookup lowercases its argument, so any key added here must
        /// be lowercase too.
        /// </summary>
        public Hashtable ht_def_file = new Hashtable();
        
        /// <summary>
        /// Loads every *.def file in the given folder; a missing folder leaves the instance with no
        /// layouts, so later lookups return null, false, empty or "".
        /// </summary>
        public DefLoader(String path)
        {
            if (!Directory.Exists(path))
                return;

            // Each file is parsed and then synchronised with its table before the next one is
            // read.
            foreach (string fileDef in Directory.GetFiles(path,"*.def"))
            {
                LoadFileDef(fileDef);
            }
        }

        /*
            Funzione usata internamente per convertire una riga di testo in un oggetto def
        */
        private DefRow ParseRow(String r)
        {
            // Stays null when the line has fewer than three fields, which tells LoadFileDef to
            // skip the line.
            DefRow d = null;
            // A row is "type;length;name" followed by any number of optional flags, e.g.
            // "T;10;codice;KEY;DESTLEN=20" gives a text column codice of length 10, marked as key,
            // with destination length 20.
            String[] temp = r.Split(';');
            if (temp.Length >= 3)
            {
                d = new DefRow();
                // Only "T" (any case) makes a text column; every other type letter, including a
                // blank, becomes numeric, so this parser never yields TIPO_COLONNA.B.
                if (temp[0].ToUpper() == "T")
                    d.tipo = TIPO_COLONNA.T;
                else
                    d.tipo = TIPO_COLONNA.N;

                // length is the width in the fixed-width record; a length of 0 keeps the row in
                // the layout but skips it in exports, and in column checks and table creation
                // unless DESTLEN is also set.
                d.length = QConvert.GetIntOrZero(temp[1]);
                d.name = temp[2];

                //Parse delle colonne opzionali - destlen
                for (int k = 3; k < temp.Length; k++)
                {
                    // The checks run in order and stop at the first match, so a flag containing
                    // INDEX sets only index, and the DESTLEN=/DESTALIAS= prefixes are compared
                    // after upper-casing, making them case-insensitive.
                    if (temp[k].ToUpper().Contains("INDEX"))
                        d.index = true;
                    else
                        if (temp[k].ToUpper().Contains("KEY"))
                            d.key = true;
                        else
                            if (temp[k].ToUpper().StartsWith("DESTLEN="))
                                d.destlen = QConvert.GetIntOrZero(temp[k].Substring(8));
                            else
                                if (temp[k].ToUpper().StartsWith("DESTALIAS="))
                                {
                                    // Substring(10) drops the "DESTALIAS=" prefix; a non-empty
                                    // alias replaces the name from the third field, so exports and
                                    // DDL use the alias as the column name.
                                    string alias = QConvert.GetStringOrEmpty(temp[k].Substring(10).Trim());
                                    if (alias != "")
                                        d.name = alias;
                                }
                }
            }
            return d;
        }

        /*
            Carica un file def dentro l'oggetto classe tramite parser
        */
        private void LoadFileDef(String path)
        {
            // Parses one file into a fresh list, stores it under the lowercased file name,
            // replacing any earlier entry with that name, and then calls UpdateTableDBToCurrentDef
            // with the same name as both table and layout, so each table is expected to share its
            // name with its .def file.
            DefRow d = null;
            // "Articoli.def" and "articoli.def" map to the same key, and the one loaded later
            // replaces the other.
            string tableName = Path.GetFileNameWithoutExtension(path).ToLower();
            ArrayList def = new ArrayList();

            //Se esiste già il file def, lo rimuovo
            if (ht_def_file.Contains(tableName))
                ht_def_file.Remove(tableName);

            //Elaboro riga riga il testo e via via aggiungo all'arraylist
            StreamReader sr = new StreamReader(path);
            String r;
            // Lines starting with ';' are comments; blank or short lines are dropped because
            // ParseRow returns null for them.
            while ((r = sr.ReadLine()) != null)
            {
                if (!r.StartsWith(";"))
                {
                    d = ParseRow(r);
                    if (d != null)
                        def.Add(d);
                }
            }
            sr.Close();

            //Aggiungo alla lista dei file def
            ht_def_file.Add(tableName, def);

            //Verifico se la tabella ha tutti i campi del def, aggiungendo quelli mancanti
            UpdateTableDBToCurrentDef(tableName, tableName);
        }

        /*
            Ritorna la lista interna dei def_row, ritorna un ArrayList contenente tutta la definizione
            passata per nome tabella
        */
        public ArrayList GetDefInfo(String nome_tabella)
        {
            // Returns the cached list itself, so changes made by the caller alter the stored
            // layout; null means no .def file was loaded under that name.
            ArrayList ret = null;
            if (ht_def_file.Contains(nome_tabella.ToLower()))
                ret = (ArrayList)ht_def_file[nome_tabella.ToLower()];
            return ret;
        }

        /*
            Ritorna true o false a seconda che esista la tabella in memoria, non controlla se esiste effettivamente nel db
        */
        public bool TableExist(String nome_tabella)
        {
            // Only checks the loaded layouts, not the database.
            if (ht_def_file.Contains(nome_tabella.ToLower()))
                return true;
            else
                return false;
        }

        /*
            Ritorna true o false a seconda che esista la colonna nella tabella. Se non esiste la tabella, ritorna false
            Ritorna false anche se il campo non è usato ( lung = 0 )
        */
        public bool ColumnExist(String nomeTabella, String nomeColonna)
        {
            // A column counts only if it has a record length or a DESTLEN, the same rule that
            // UpdateTableDBToCurrentDef and table creation use to decide which columns exist.
            if (TableExist(nomeTabella))
            {
                nomeColonna = nomeColonna.ToLower();
                foreach (DefRow drow in (ArrayList)ht_def_file[nomeTabella.ToLower()])
                {
                    // Names compare case-insensitively; the first matching row decides.
                    if (drow.name.ToLower() == nomeColonna && ( drow.length > 0 || drow.destlen > 0) )
                        return true;
                }
            }
            return false;
        }

        /*
            Ritorna un elenco delle colonne chiave della tabella
        */
        public ArrayList GetPrimaryKey(String nome_tabella)
        {
            // An unknown table gives an empty list rather than null; key names come out in the
            // order they appear in the file.
            ArrayList ret = new ArrayList();
            if (ht_def_file.Contains(nome_tabella.ToLower()))
            {
                foreach (DefRow d in ((ArrayList)ht_def_file[nome_tabella.ToLower()]))
                {
                    if (d.key)
                        ret.Add(d.name);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the first layout row whose name matches case-insensitively, or null when the
        /// table or the column is unknown.
        /// </summary>
        public DefRow GetDefRow(String nome_tabella, String nome_campo)
        {
            // The switch compares the name exactly as passed, so only the lowercase forms
            // "docmaster" and "docdetails" are redirected to the indocmaster and indocdetails
            // layouts.
            switch (nome_tabella)
            {
                case "docmaster":
                    nome_tabella = "indocmaster";
                    break;
                case "docdetails":
                    nome_tabella = "indocdetails";
                    break;
            }
            if (ht_def_file.Contains(nome_tabella.ToLower()))
            {
                ArrayList hDef = (ArrayList)ht_def_file[nome_tabella.ToLower()];
                for (int i = 0; i < hDef.Count; i++)
                {
                    if (((DefRow)hDef[i]).name.ToLower() == nome_campo.ToLower())
                        return ((DefRow)hDef[i]);
                }
            }
            return null;
        }

        /*
            Converte una DataRow in una stringa compatibile col tracciato def passato in input
        */
        public String DataRowToString(DataRow dr, String nome_tabella)
        {
            // Builds one fixed-width record by concatenating every column that has a record
            // length, in layout order; an unknown table gives "".
            String ret;
            if (ht_def_file.Contains(nome_tabella.ToLower()))
            {
                ArrayList hDef = (ArrayList)ht_def_file[nome_tabella.ToLower()];
                StringBuilder sbRet = new StringBuilder();
                try
                {
                    foreach (DefRow d in hDef)
                    {
                        // Columns with length 0 are left out of the record even when they have a
                        // DESTLEN.
                        if (d.length > 0)
                        {
                            String t;
                            try
                            {
                                // A column absent from the DataRow is written as an empty value,
                                // padded like any other; a DBNull value turns into "" as well.
                                t = dr[d.name.Trim()].ToString();
                            }
                            catch
                            {
                                t = "";
                            }
                            // Text pads right with spaces and numbers pad left with zeros; a
                            // longer value keeps only its last length characters. E.g. numeric
                            // length 5 "42" becomes "00042", text length 4 "AB" becomes "AB  ",
                            // and "123456" at length 4 becomes "3456".
                            if ((t.Length < d.length) && (d.tipo == TIPO_COLONNA.T))
                                t = t.PadRight(d.length, ' ');
                            else
                                if ((t.Length < d.length) && (d.tipo == TIPO_COLONNA.N))
                                    t = t.PadLeft(d.length, '0');
                                else
                                    if (t.Length > d.length)
                                        t = t.Substring(t.Length - d.length);
                            sbRet.Append(t);
                        }
                    }
                    // The total length is the sum of all exported column lengths, since each piece
                    // is padded or cut to exactly its width.
                    ret = sbRet.ToString();
                }
                catch (Exception err)
                {
                    // Any exception while building the record is logged and yields "" instead of a
                    // partial record.
                    Program.gestoreLog.WriteLine("Errore EXPORT DEF:" + err.Message);
                    ret = "";
                }
            }
            else
                return "";

            return ret;
        }

        public String HashtableToString(Hashtable ht, String nome_tabella)
        {
            // Same fixed-width encoding as DataRowToString, but values come from a Hashtable whose
            // keys must be the lowercased column names.
            String ret;
            if (ht_def_file.Contains(nome_tabella.ToLower()))
            {
                ArrayList hDef = (ArrayList)ht_def_file[nome_tabella.ToLower()];
                StringBuilder sbRet = new StringBuilder();
                try
                {
                    foreach (DefRow d in hDef)
                    {
                        if (d.length > 0)
                        {
                            String t = "";
                            // A missing key gives an empty value; a key present with a null value
                            // makes ToString throw, and the outer catch then returns "" for the
                            // whole record.
                            if (ht.Contains(d.name.ToLower()))
                                t = (ht[d.name.ToLower()]).ToString();
                            // Same padding and cutting rules as DataRowToString, e.g. numeric
                            // length 3 "7" becomes "007".
                            if ((t.Length < d.length) && (d.tipo == TIPO_COLONNA.T))
                                t = t.PadRight(d.length, ' ');
                            else
                                if ((t.Length < d.length) && (d.tipo == TIPO_COLONNA.N))
                                    t = t.PadLeft(d.length, '0');
                                else
                                    if (t.Length > d.length)
                                        t = t.Substring(t.Length - d.length);
                            sbRet.Append(t);
                        }
                    }
                    ret = sbRet.ToString();
                }
                catch (Exception err)
                {
                    Program.gestoreLog.WriteLine("Errore EXPORT DEF:" + err.Message);
                    ret = "";
                }
            }
            else
                return "";

            return ret;
        }

        /*
            Ritorna un arraylist contentente la descrizione dei campi attuali del database
        */
        private ArrayList ReadFiledsFromDB(String nomeTabella)
        {
            // Returns the columns currently in the table as DefRow objects, for comparison with a
            // loaded layout.
            ArrayList ret = new ArrayList();

            using (QDB qDB = new QDB())
			{
				// SQLite's own table description gives the column names (its types carry no width).
				if (GlobalQDB.Driver == QDB.DRIVERS.SQLITE3)
				{
					// On SQLite only the names are filled in, so length stays 0 and the
					// text-widening step in UpdateTableDBToCurrentDef, which runs for MySQL only,
					// never uses it.
					qDB.SetQuery("pragma table_info(" + nomeTabella + ")");
					foreach (DataRow r in qDB.GetDataTable().Rows)
						ret.Add(new DefRow { name = r["name"].ToString() });
					return ret;
				}
				// On MySQL each "describe" row gives Field, Type (e.g. "varchar(30)") and Key
				// (e.g. "PRI" or "MUL").
				qDB.SetQuery("describe "+nomeTabella);
                foreach (DataRow r in qDB.GetDataTable().Rows)
                {
                    //Rilevo il nome del campo e lo inserisco nell'arraylist
                    String NomeCampo = r["Field"].ToString().Trim();
                    String Tipo = r["Type"].ToString().Trim();
                    String Key = r["Key"].ToString().Trim();
                    TIPO_COLONNA t = TIPO_COLONNA.N;
                    // Any type containing "char" (char, varchar) is treated as text; all others as
                    // numeric.
                    if (Tipo.Contains("char"))
                        t = TIPO_COLONNA.T;
                    String lung = "";
                    //Prelevo la lunghezza del campo dal tipo
                    String[] s = Tipo.Split('(');
                    // The width is read from the text after '(': "varchar(30)" splits into
                    // "varchar" and "30)", the closing bracket is stripped and 30 remains.
                    if (s.Length > 1)
                        lung = s[1].Trim();
                    if (lung.EndsWith(")"))
                        lung = lung.Substring(0, lung.Length - 1);
                    int len = QConvert.GetIntOrZero(lung);
                    // Columns whose type has no parenthesised width convert to 0 here and are not
                    // added to the list, so later comparisons treat them as not present in the
                    // table.
                    if (len > 0)
                    {
                        //Creo un objDefRow e lo aggiungo all'Arraylist
                        DefRow d = new DefRow();
                        d.name = NomeCampo;
                        d.tipo = t;
                        d.length = len;
                        // Both primary and non-unique keys mark the column as indexed; only PRI
                        // also marks it as key.
                        if (Key.Contains("MUL") || Key.Contains("PRI"))
                            d.index = true;
                        if (Key.Contains("PRI"))
                            d.key = true;
                        ret.Add(d);
                    }
                }
			}
            return ret;
        }

        /*
            Aggiunge (se non ci sono) i campi del def nella tabella in questione;
            Per ora non toglie o modifica i campi esistenti.
        */
        public bool UpdateTableDBToCurrentDef(String nomeTabella, String nomeDef)
        {
            // Adds to the table every layout column it lacks (MySQL and SQLite) and, on MySQL
            // only, widens text columns shorter than the layout; columns are never dropped or
            // narrowed. Returns true when at least one ALTER was issued, whether or not it
            // succeeded, and false when nothing needed changing or the layout is missing.
            Program.gestoreLog.WriteLine("Verifico congruenza tra tabella {0} e file def {1}", nomeTabella, nomeDef);

            //Leggo ora sia il def che i campi attualmente nel database
            ArrayList adef = GetDefInfo(nomeDef.ToLower());
            // The layout comes from the cache loaded by LoadFileDef, so the def must be loaded
            // before this is called.
            ArrayList arealdef = ReadFiledsFromDB(nomeTabella);
            
            if (adef == null || arealdef == null)
            {
                Program.gestoreLog.WriteLine("ERRORE impossibile creare la tabella {0}. File def {1} mancante", nomeTabella, nomeDef);
                return false;
            }                

            // Holds the name of the previous layout column so a new MySQL column is placed right
            // after it, keeping the table's column order close to the file's order.
            String campoPrecedente = "";
            //Aggiungo o modifico campi in base all'arealdef
            QDB q = null;
            // One QDB connection is opened lazily on the first ALTER and shared by all later ones.
            foreach (DefRow defRow in adef)
            {
                // Rows with neither length nor DESTLEN are not real columns and are skipped; they
                // also do not become the anchor for the next column's position.
                if (defRow.length > 0 || defRow.destlen > 0)
                {
                    bool found = false;
                    int length = 0;
                    foreach (DefRow defRowReal in arealdef)
                    {
                        // Names compare case-insensitively and without surrounding spaces; on a
                        // match the current database width is kept for the widening check below.
                        if (defRowReal.name.ToLower().Trim() == defRow.name.ToLower().Trim())
                        {
                            found = true;
                            length = defRowReal.length;
                            break;
                        }
                    }
                    //Se non trovato, aggiungo al database
                    if (!found)
                    {
                        // Other drivers add nothing here.
                        if (GlobalQDB.Driver == QDB.DRIVERS.MYSQL5)
                        {
                            Program.gestoreLog.WriteLine("Aggiungo alla tabella {0} la colonna {1}", nomeTabella, defRow.ToString());
                            //alter table nometabella add column nomecampo varchar(3)
                            String qry = "";
                            String tipo = "varchar ";
                            // DESTLEN, when set, gives the varchar size, as at table creation.
                            int len = defRow.destlen > 0 ? defRow.destlen : defRow.length;
                            if (defRow.tipo == TIPO_COLONNA.N)
                            {
                                tipo = "int ";
                                // Numeric columns are int(11); the loaded layout keeps its own width.
                                len = 11;
                            }
                            // The first layout column has no predecessor, so a missing first
                            // column is added without AFTER and MySQL places it at the end of the
                            // table.
                            String after = "";
                            if (campoPrecedente != "")
                                after = "after " + campoPrecedente + " ";
                            // E.g. a text row "note" with DESTLEN 50 after "codice" gives "alter
                            // table t add column note varchar  (50)  after codice ".
                            qry = String.Format("alter table {0} add column {1} {2} ({3})  {4}", nomeTabella, defRow.name, tipo, len.ToString(), after);
                            if (q == null)
                                q = new QDB();
                            if (!q.ExecuteQuery(qry))
                                Program.gestoreLog.WriteLine("ERRORE Aggiunta colonna {0}. Sql:{1}", defRow.name, qry);
                            else
                                Program.gestoreLog.WriteLine("Aggiunta colonna {0}. Sql:{1}", defRow.name, qry);
                        }
                        else if (GlobalQDB.Driver == QDB.DRIVERS.SQLITE3)
                        {
                            // SQLite takes no width, so only the column type is chosen from the
                            // layout type.
                            Program.gestoreLog.WriteLine("Aggiungo alla tabella {0} la colonna {1}", nomeTabella, defRow.ToString());
                            String qry = "";
                            // With no matching type the query stays empty; the ExecuteQuery result
                            // only decides whether a success line is logged.
                            if (defRow.tipo == TIPO_COLONNA.N)
                                qry = String.Format("ALTER TABLE [{0}] ADD [{1}] INT DEFAULT NULL", nomeTabella, defRow.name);
                            else if (defRow.tipo == TIPO_COLONNA.T)
                                qry = String.Format("ALTER TABLE [{0}] ADD [{1}] TEXT DEFAULT NULL COLLATE NOCASE", nomeTabella, defRow.name);
                            else if (defRow.tipo == TIPO_COLONNA.B)
                                qry = String.Format("ALTER TABLE [{0}] ADD [{1}] BLOB DEFAULT NULL", nomeTabella, defRow.name);
                            if (q == null) 
                                q = new QDB();
                            if (q.ExecuteQuery(qry))
                                Program.gestoreLog.WriteLine("Aggiunta colonna {0}. Sql:{1}", defRow.name, qry);
                        }


                    }
                    
                    //Se il campo esiste, ma è un campo char con lunghezza diversa, apporto modifiche se mysql
                    if (found && defRow.tipo == TIPO_COLONNA.T && defRow.length > length && GlobalQDB.Driver == QDB.DRIVERS.MYSQL5)
                    {
                        // Compares the layout's record length, not DESTLEN, with the database
                        // width: e.g. layout length 30 against varchar(20) gives varchar(30),
                        // while a layout length of 10 against varchar(20) leaves the column as it
                        // is.
                        Program.gestoreLog.WriteLine("Modifico la colonna di testo {0} portandola dalla dimensione {1} alla dimensione {2}", defRow.name, length, defRow.length);
                        String qry = "";
                        string notnull = "";
                        // Key columns are redefined as NOT NULL.
                        if (defRow.key)
                            notnull = " NOT NULL ";

                        // The column name appears twice because MySQL's CHANGE syntax takes the
                        // old and the new name.
                        qry = String.Format("alter table {0} change {1} {1} varchar ({2})  {3}  COLLATE latin1_swedish_ci", nomeTabella, defRow.name, defRow.length, notnull);
                        if (q == null)
                            q = new QDB();
                        if (!q.ExecuteQuery(qry))
                            Program.gestoreLog.WriteLine("ERRORE modifica lunghezza colonna {0}. Sql:{1}", defRow.name, qry);
                        else
                            Program.gestoreLog.WriteLine("Modificata lunghezza colonna {0}. Sql:{1}", defRow.name, qry);
                    }

                    
                    // Runs for found and missing columns alike, so every real layout column
                    // becomes the anchor for the next one.
                    campoPrecedente = defRow.name;
                }
            }
            // A non-null connection means at least one ALTER was attempted, which is why it
            // decides the return value.
            if (q != null)
            {
                q.Close();
                Program.gestoreLog.WriteLine("La tabella {0} è stata modificata.", nomeTabella, nomeDef);
                return true;
            }
            else
            {
                // Reached when every layout column was already present, and on MySQL wide enough.
                Program.gestoreLog.WriteLine("La tabella {0} è risultata congrua con il file def {1}. Nessuna modifica alla tabella è stata apportata", nomeTabella, nomeDef);
            }
            return false;
        }

        /*
            Crea una tabella a partire dal file def in questione
        */
        public void CreateTableOnDB(String nome_tabella, Boolean rimuovi_se_esiste, Boolean crea_campo_exported)
        {
            // Uses the table name as the layout name too.
            CreateTableOnDB(nome_tabella, nome_tabella, rimuovi_se_esiste, crea_campo_exported);
        }

        public void CreateTableOnDB(String nome_tabella, String nome_def, Boolean rimuovi_se_esiste, Boolean crea_campo_exported)
        {
            // Chooses the SQL dialect from the global driver; any other driver creates nothing.
            if (GlobalQDB.Driver == QDB.DRIVERS.MYSQL5)
            {
                CreateTableOnDB_MYSQL5(nome_tabella, nome_def, rimuovi_se_esiste, crea_campo_exported);
            }
            else if (GlobalQDB.Driver == QDB.DRIVERS.SQLITE3)
            {
                CreateTableOnDB_SQLITE3(nome_tabella, nome_def, rimuovi_se_esiste, crea_campo_exported);
            }
        }

        /// <summary>
        /// Creates the table from a loaded layout only when it does not exist yet, optionally
        /// dropping it first; an unknown layout name does nothing and logs nothing.
        /// </summary>
        private void CreateTableOnDB_SQLITE3(String nome_tabella, String nome_def, Boolean rimuovi_se_esiste, Boolean crea_campo_exported)
        {
            // Clone makes a shallow copy of the list, so adding the export column leaves the
            // cached layout untouched while the DefRow objects are shared.
            if (ht_def_file.Contains(nome_def.ToLower()))
            {

                //Preparo una copia della struttura def, dato che poi devo eventualmente aggiungerci un campo
                //exported, non eliminabile
                ArrayList adef = (ArrayList)((ArrayList)ht_def_file[nome_def.ToLower()]).Clone();
                // The extra column is named after the table plus "_exported_", e.g.
                // "ordini_exported_", numeric with length 4, and always comes last.
                if (crea_campo_exported)
                {
                    DefRow dnew = new DefRow();
                    dnew.name = nome_tabella.ToLower() + "_exported_";
                    dnew.tipo = TIPO_COLONNA.N;
                    dnew.length = 4;
                    adef.Add(dnew);
                }

                //Creazione tabella
                using (QDB qDB = new QDB())
                {
                    // Qry collects the CREATE statement; aIndex and primaryKeys collect the index
                    // and key columns while the layout is walked.
                    StringBuilder Qry = new StringBuilder();
                    ArrayList aIndex = new ArrayList();

                    StringBuilder primaryKeys = new StringBuilder();

                    // The DROP result only changes the log line; creation is still attempted
                    // afterwards.
                    if (rimuovi_se_esiste)
                    {
                        //Elimino la tabella precedentemente esistente
                        if (qDB.ExecuteQuery("DROP TABLE " + nome_tabella))
                            Program.gestoreLog.WriteLine("Cancello tabella {0}", nome_tabella);
                        else
                            Program.gestoreLog.WriteLine("ERRORE cancellazione tabella {0}. Non esisteva?", nome_tabella);
                    }

                    //Se non esiste una tabella del nome_tabella, allora esegue il bootstrap, altrimenti non fa nulla
                    if (!qDB.ExecuteQuery("select * from " + nome_tabella + " limit 1"))
                    {
                        // A failing SELECT is taken to mean the table does not exist; any other
                        // error on that query also leads to a CREATE attempt.
                        Qry.AppendFormat("CREATE TABLE [{0}] ( ", nome_tabella);
                        //Elaboro tutto il def, trasformandolo in un sql di creazione della tabella
                        foreach (DefRow d in adef)
                        {
                            // Same column rule as ColumnExist: rows with neither length nor
                            // DESTLEN are left out.
                            if (d.length > 0 || d.destlen > 0)
                            {
                                //Sqlite3 non ha il supporto per la definizione di lunghezza dei campi
                                if (d.tipo == TIPO_COLONNA.T)
                                {
                                    Qry.AppendFormat("[{0}] TEXT DEFAULT NULL COLLATE NOCASE, ", d.name.Trim());
                                }
                                else
                                    if (d.tipo == TIPO_COLONNA.N)
                                    {
                                        Qry.AppendFormat("[{0}] INT DEFAULT NULL, ", d.name.Trim());
                                    }
                                    else
                                        if (d.tipo == TIPO_COLONNA.B)
                                        {
                                            Qry.AppendFormat("[{0}] BLOB DEFAULT NULL, ", d.name.Trim());
                                        }

                                //Se è l'indice, lo aggiungo ad un arraylist
                                if (d.index)
                                    aIndex.Add("[" + d.name + "]");

                                //Prepara la stringa delle primary keys
                                if (d.key)
                                {
                                    // Key columns join a single composite primary key in layout
                                    // order, e.g. "[codice],[riga]".
                                    if (primaryKeys.Length > 0)
                                        primaryKeys.Append(",");
                                    primaryKeys.Append("[" + d.name + "]");
                                }
                            }
                        }

                        //Inserisco le primary keys
                        if (primaryKeys.Length > 0)
                            Qry.Append("PRIMARY KEY  (" + primaryKeys.ToString() + "), ");

                        //Tolgo l'ultima virgola
                        if (adef.Count > 0)
                            Qry.Remove(Qry.Length - 2, 2);

                        // Each column and the primary key end with ", " and the last two
                        // characters are cut off before the closing bracket; the cut happens
                        // whenever the layout list is not empty. E.g. "CREATE TABLE [t] ( [codice]
                        // TEXT DEFAULT NULL COLLATE NOCASE, [qta] INT DEFAULT NULL, PRIMARY KEY
                        // ([codice])) ".
                        Qry.Append(") ");

                        //Esecuzione
                        if (qDB.ExecuteQuery(Qry.ToString()))
                            Program.gestoreLog.WriteLine("Creata tabella {0} da file def {1} eseguita con successo.  Sql: {2}", nome_tabella, nome_def, Qry.ToString());
                        else
                            Program.gestoreLog.WriteLine("ERRORE creazione tabella {0} da file def {1}.  Sql: {2}", nome_tabella, nome_def, Qry.ToString());
                    }
                    else
                        Program.gestoreLog.WriteLine("La tabella {0} esiste già. Non processo file def {1}", nome_tabella, nome_def);

                }
            }
        }

        /// <summary>
        /// Same steps as the SQLite version, but with MySQL widths, backtick quoting, named
        /// secondary indexes and an engine and charset clause.
        /// </summary>
        private void CreateTableOnDB_MYSQL5(String nome_tabella, String nome_def, Boolean rimuovi_se_esiste, Boolean crea_campo_exported)
        {
            // An unknown layout name does nothing and logs nothing.
            if (ht_def_file.Contains(nome_def.ToLower()))
            {

                //Preparo una copia della struttura def, dato che poi devo eventualmente aggiungerci un campo
                //exported, non eliminabile
                ArrayList adef = (ArrayList)((ArrayList)ht_def_file[nome_def.ToLower()]).Clone();
                // The export column is added to a shallow copy, leaving the cached layout
                // unchanged.
                if (crea_campo_exported)
                {
                    DefRow dnew = new DefRow();
                    dnew.name = nome_tabella.ToLower() + "_exported_";
                    dnew.tipo = TIPO_COLONNA.N;
                    dnew.length = 4;
                    adef.Add(dnew);
                }

                //Creazione tabella
                using (QDB qDB = new QDB())
                {
                    StringBuilder Qry = new StringBuilder();
                    ArrayList aIndex = new ArrayList();

                    StringBuilder primaryKeys = new StringBuilder();

                    // IF EXISTS lets the drop succeed when the table is missing.
                    if (rimuovi_se_esiste)
                    {
                        //Elimino la tabella precedentemente esistente
                        if (qDB.ExecuteQuery("DROP TABLE IF EXISTS `" + nome_tabella + "`"))
                            Program.gestoreLog.WriteLine("Cancello tabella {0}", nome_tabella);
                        else
                            Program.gestoreLog.WriteLine("ERRORE cancellazione tabella {0}", nome_tabella);
                    }

                    //Se non esiste una tabella del nome_tabella, allora esegue il bootstrap, altrimenti non fa nulla
                    if (!qDB.ExecuteQuery("select * from " + nome_tabella + " limit 1"))
                    {
                        //NOt exist, create the table
                        Qry.AppendFormat("CREATE TABLE `{0}` (", nome_tabella);
                        //Elaboro tutto il def, trasformandolo in un sql di creazione della tabella
                        foreach (DefRow d in adef)
                        {
                            // Rows with neither length nor DESTLEN are left out of the table.
                            if (d.length > 0 || d.destlen > 0)
                            {
                                // DESTLEN, when set, overrides the record length as the varchar
                                // size: length 10 with DESTLEN 40 gives varchar(40).
                                int len = d.length;
                                if (d.destlen > 0)
                                    len = d.destlen;

                                if (d.tipo == TIPO_COLONNA.T)
                                    Qry.AppendFormat("`{0}` varchar({1}) DEFAULT NULL, ", d.name.Trim(), len);
                                else
                                    if (d.tipo == TIPO_COLONNA.N)
                                    {
                                        // Numeric columns are always int(11), whatever their
                                        // layout length.
                                        len = 11;
                                        Qry.AppendFormat("`{0}` int({1}) DEFAULT NULL, ", d.name.Trim(), len);
                                    }

                                //Se è l'indice, lo aggiungo ad un arraylist per poi crearli dopo;
                                if (d.index)
                                    aIndex.Add(d.name);



                                //Prepara la stringa delle primary keys
                                if (d.key)
                                {
                                    // Key columns form one composite primary key in layout order,
                                    // e.g. "codice,riga".
                                    if (primaryKeys.Length > 0)
                                        primaryKeys.Append(",");
                                    primaryKeys.Append(d.name);
                                }
                            }
                        }

                        //Inserisco le primary keys
                        if (primaryKeys.Length > 0)
                            Qry.Append("PRIMARY KEY  (" + primaryKeys.ToString() + "), ");


                        //Inserisco gli indici
                        int idx = 0;
                        // Every indexed column, key columns included, gets its own single-column
                        // index named after the table and its position, e.g. ordini_IDX0,
                        // ordini_IDX1.
                        foreach (String s in aIndex)
                        {
                            // Each entry ends with ", " like the columns, so the trailing-comma
                            // cut below also covers the last index.
                            Qry.Append("KEY " + nome_tabella + "_IDX" + idx.ToString() + " (" + s + "), ");
                            idx++;
                        }

                        //Tolgo l'ultima virgola
                        if (adef.Count > 0)
                            Qry.Remove(Qry.Length - 2, 2);

                        // E.g. "CREATE TABLE `t` (`codice` varchar(10) DEFAULT NULL, PRIMARY KEY
                        // (codice), KEY t_IDX0 (codice)) ENGINE=InnoDB DEFAULT CHARSET=latin1;".
                        Qry.Append(") ENGINE=InnoDB DEFAULT CHARSET=latin1;");

                        //Esecuzione
                        if (qDB.ExecuteQuery(Qry.ToString()))
                            Program.gestoreLog.WriteLine("Creata tabella {0} da file def {1} eseguita con successo.  Sql: {2}", nome_tabella, nome_def, Qry.ToString());
                        else
                            Program.gestoreLog.WriteLine("ERRORE creazione tabella {0} da file def {1}.  Sql: {2}", nome_tabella, nome_def, Qry.ToString());
                    }
                    else
                        Program.gestoreLog.WriteLine("La tabella {0} esiste già. Non processo file def {1}", nome_tabella, nome_def);

                }
            }
        }
    }
}
