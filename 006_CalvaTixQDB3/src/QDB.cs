using System;
using System.Collections;
using MySql.Data.MySqlClient;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Text;

//*************************************************************************************************
// SQLite/MySQL Connection Driver
// Modificata la funzione ExecuteQuery nella classe QDB e nei singoli drivers affinchè supporti
// anche parametri di tipo QParam.
// Aggiunta opzione su connection string di SQLite per abilitare o meno la password della connessione.
// Aggiunta metodo changePassword agli oggetti database che utilizzano driver SQLite
//*************************************************************************************************

namespace CalvaTix.QDB3 {
	/// <summary>
	/// Rappresenta un oggetto di connessione al database.
	/// <para>
	/// La classe QDB apre una connessione a un database (MySQL5, MSSQL, ODBC o SQLite3). Solo la procedura di connessione è specifica per ogni driver
	/// mentre i metodi di query sono sempre gli stessi e la classe si occupa di instanziare il driver corretto a seconda del tipo richiesto in connessione.
	/// </para>
	/// <para>
	/// I parametri di connessione per un particolare database possono essere passati nel costruttore della classe QDB o possono essere predefiniti preventivamente nella classe GlobalQDB.
	/// In quest'ultimo caso ad ogni creazione di un oggetto QDB senza parametri verranno utilizzati come di default i valori indicati.
	/// </para>
	/// <example>
	/// <code>
	///		QDB qdb3 = new QDB();
	///		qdb3.QLog = new QLog("debug.log", true);
	///
	///		qdb3.debug_mode = true;
	///		qdb3.verbose_mode = 4;
	///
	///		if (qdb3.Connesso) {
	///			// Ho ottenuto una connessione al database. Il costruttore di QDB ha utlizzato come endpoint di connessione
	///			// i valori di default della classe GlobalQDB in quanto è stato invocato senza parametri.
	///			// La chiamata equivale a scrivere
	///			// qdb3 = new QDB(GlobalQDB.Driver, GlobalQDB.ConnectionString)
	///
	///			qdb3.SetQuery("SELECT * FROM articoli");
	///
	///			if (qdb3.GetDataTable().Rows.Count > 0) {
	///				// Ho ottenuto un DataTable elenco ...
	///			}
	///		}
	///		else {
	///			// Connessione fallita
	///		}
	/// </code>
	/// </example>
	/// </summary>
	public class QDB : IDisposable {
		/// <summary>
		/// Versione corrente del codice
		/// </summary>
		public const string VERSIONE = "3.0.1.7";
		#region static
		/// <summary>
		/// Contatore statico del numero di connessioni aperte
		/// </summary>
		static public int numero_connessioni_aperte = 0;
		/// <summary>
		/// Indica il numero globale di query eseguite in totale di tutti gli ogetti QDB
		/// </summary>
		static public int numero_query_eseguite = 0;
		/// <summary>
		/// Indica il numero globale di connessioni chiuse in totale di tutti gli ogetti QDB
		/// </summary>
		static public int numero_connessioni_chiuse = 0;
		#endregion
		#region public enum
		/// <summary>
		/// Drivers di connessione supportati dalla classe QDB
		/// </summary>
		public enum DRIVERS {
			/// <summary>
			/// Order matters: ReadXML parses driver names case-insensitively with Enum.Parse, so
			/// renaming a member breaks existing configuration files.
			/// </summary>
			MYSQL5,
			SQLITE3,
			MSSQL,
			ODBC
		}
		#endregion

		#region private properties
		/// <summary>
		/// Kept only for ToString; the driver keeps its own copy of the connection it opened from
		/// this string.
		/// </summary>
		string c_string = "";
		DRIVERS curr_driver;
		/// <summary>
		/// Indica se la connessione è stata instaurata o meno
		/// </summary>
		private bool connesso = false;
		/// <summary>
		/// Numero di query eseguite da questa istanza
		/// </summary>
		private int numero_query = 0;
		/// <summary>
		/// Set only when Connect succeeds; ToString reads it only while connesso is true.
		/// </summary>
		private DateTime dt_connessione;
		/// <summary>
		/// Stays null for any DRIVERS value not handled in InitQDB3, and every query method
		/// dereferences it without a check.
		/// </summary>
		private QAdoDriver ado_driver = null;
		/// <summary>
		/// Contiene il risultato dell'ultima query eseguita
		/// </summary>
		private DataTable last_result = null;
		/// <summary>
		/// Captured from GlobalQDB at construction, so later changes to GlobalQDB.qlog do not reach
		/// existing instances.
		/// </summary>
		private QLog qlog = GlobalQDB.qlog;
		/// <summary>
		/// Log su cui vengono salvati gli errori se il flag di debug è abilitato
		/// </summary>
		private QLog qlog_error = GlobalQDB.qlog_err;
		/// <summary>
		/// Newest error sits at index 0, so GetLastError and GetLastErrorString read the head of
		/// the list.
		/// </summary>
		private ArrayList list_error = new ArrayList();
		/// <summary>
		/// Indica se si sta attualmente eseguendo una transazione
		/// </summary>
		private bool transazione_in_corso = false;
		/// <summary>
		/// Contiene i risultati DataTable delle query eseguite
		/// </summary>
		private Hashtable ht_dataTable = new Hashtable();
		/// <summary>
		/// Contiene l'ultima query eseguita partendo dal costruttore dell'oggetto QDB
		/// </summary>
		private string last_query = "";
		#endregion
		#region public properties
		/// <summary>
		/// Impostando il valore a true viene scritto un log delle operazioni eseguite.
		/// </summary>
		public bool debug_mode = GlobalQDB.DebugMode;
		/// <summary>
		/// Indica il livello di debug: vengono scritti i messaggi con livello minore o uguale a questo valore.
		/// </summary>
		public int verbose_mode = GlobalQDB.Verbosity;
		#endregion
		#region public methods
		/// <summary>
		/// Costruttore della classe QDB.
		/// <para>
		/// Istanzia un nuovo oggetto di connessione a un database utilizzando i parametri passati come argomento
		/// </para>
		/// <para>
		/// .debug_mode Indica se abilitare o meno il log delle operazioni eseguite dall'oggetto
		/// </para>
		/// <para>
		/// .QLog come oggetto di log viene utilizzato un oggetto della classe QLog
		/// </para>
		/// <para>
		/// .verbose_mode Indica il livello di debug
		/// </para>
		/// </summary>
		/// <param name="curr_driver">Driver da utilizzare</param>
		/// <param name="c_string">Stringa di connessione</param>
		public QDB(DRIVERS curr_driver, string c_string) {
			// Field initialisers for debug_mode and verbose_mode have already run, so this
			// constructor uses the GlobalQDB defaults.
			InitQDB3(curr_driver, c_string);
		}
		/// <summary>
		/// Costruttore della classe QDB.
		/// <para>
		/// Istanzia un nuovo oggetto di connessione a un database come definito nella classe statica GlobalQDB
		/// </para>
		/// </summary>
		public QDB() {
			string c_string = GlobalQDB.ConnectionString;
			DRIVERS curr_driver = GlobalQDB.Driver;

			InitQDB3(curr_driver, c_string);
		}
		/// <summary>
		/// Costruttore della classe QDB.
		/// <para>
		/// Istanzia un nuovo oggetto di connessione a un database utilizzando i parametri definiti nell'oggetto QDBEndPoint passato come argomento.
		/// </para>
		/// </summary>
		/// <param name="qdb_ep">Endpoint di connessione</param>
		public QDB(QDBEndPoint qdb_ep) {
			string c_string = qdb_ep.ConnectionString;
			DRIVERS curr_driver = qdb_ep.Driver;

			// These must be assigned before InitQDB3, otherwise its connection messages would be
			// filtered with the global settings.
			debug_mode = qdb_ep.DebugMode;
			verbose_mode = qdb_ep.Verbosity;

			InitQDB3(curr_driver, c_string);
		}
		#endregion
		#region private methods
		/// <summary>
		/// Inizializza una connessione su database utilizzando i paraamteri passati come argomento.
		/// Questa funzione viene chiamata dai costruttori della classe QDB
		/// </summary>
		/// <param name="curr_driver">Tipo di driver da utilizzare</param>
		/// <param name="c_string">String di connessione</param>
		private void InitQDB3(DRIVERS curr_driver, string c_string) {

			this.curr_driver = curr_driver;
			this.c_string = c_string;

			// The driver is chosen before connecting; the default branch leaves ado_driver null
			// and the Connect call below then throws.
			switch (curr_driver) {
				case DRIVERS.MYSQL5:
					ado_driver = new MySql5_Driver();
					break;
				case DRIVERS.SQLITE3:
					ado_driver = new SQLite3_Driver();
					break;
				case DRIVERS.MSSQL:
					ado_driver = new MSSQL_Driver();
					break;
				case DRIVERS.ODBC: {
						ado_driver = new Odbc_Driver();
						break;
					}
				default: {
						break;
					}
			}
			// Level 4 is the most verbose message here; it only shows when verbose_mode is 4 or
			// more.
			Debug(4, "QDB3 Versione " + VERSIONE);

			// Tento una connessione sulla base del driver passato come argomento
			// passando la connection string corrispondente
			if (ado_driver.Connect(c_string)) {
				// The static open counter grows only on success, so Close decrements it only when
				// connesso is true to keep the count balanced.
				connesso = true;
				dt_connessione = DateTime.Now;
				numero_connessioni_aperte++;

				Debug(1, String.Format("Connessione OK. Ci sono {0} oggetti QDB3 connessi. [QDB3 vers. {1}]", numero_connessioni_aperte, VERSIONE));
			} else {
				// On failure the object remains usable but not connected; callers must test
				// Connesso before querying.
				Debug(1, "Errore connessione al driver " + curr_driver.ToString());
				Debug(1, ado_driver.GetLastError().Message);

				InsertError("Errore connessione al driver " + curr_driver.ToString(), ado_driver.GetLastError());
			}
		}

		/// <summary>
		/// Messages are written only when debug is on and their level is at or below verbose_mode,
		/// e.g. level 2 with verbose_mode 3 is written, level 4 is not.
		/// </summary>
		private void Debug(int verbosity, string s) {
			if (debug_mode && verbosity <= verbose_mode) {
				qlog.WriteLine(s);
			}
		}

		/// <summary>
		/// Records the exception always; the disk log is written only in debug mode.
		/// </summary>
		private void InsertError(string descrizione, Exception err) {
			// Inserisco l'errore all'interno del log degli errori
			list_error.Insert(0, err);

			// Se il debug è abilitato registro anche nel log su disco
			if (debug_mode) {
				// err can be null (the SQLite driver never sets last_error on a successful
				// Connect), and this line would then throw.
				qlog_error.WriteLine(String.Format("<{0}> ; Exception.Message: < {1} > ; Exception.Source: < {2} >", descrizione, err.Message, err.Source));
			}

		}
		#endregion

		#region public properties
		/// <summary>
		/// Restituisce il driver corrente utilizzato per questa connessione
		/// </summary>
		public DRIVERS CurrentDriver {
			get { return curr_driver; }
		}
		/// <summary>
		/// Oggetto QLog utilizzato/da utilizzare per scrivere le informazioni di debug.
		/// </summary>
		public QLog QLog {
			get { return qlog; }
			set { qlog = value; }
		}

		/// <summary>
		/// Restituisce true se la connessione è stata instaurata
		/// </summary>
		public bool Connesso { get { return connesso; } }
		/// <summary>
		/// Restituisce true se è in corso una transazione
		/// </summary>
		public bool TransazioneInCorso { get { return transazione_in_corso; } }
		#endregion
		#region public methods

		/// <summary>
		/// Esegue la query passata come argomento e restituisce un oggetto DataTable con il risultato.
		/// <para>
		/// Utilizzare il metodo GetDataTable per ottenere l'oggetto DataTable
		/// </para>
		/// <para>
		/// Utilizzare QDB3.GetLastError() per ottenere informazioni su eventuali errori riscontrati
		/// </para>
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		public bool SetQuery(string sql, QParam parametri, string dataTableName) {

			// Recorded before execution so ToString shows the query even when it fails.
			last_query = sql;
			// Invoco la SetQuery dell'oggetto driver corrente passandole il flag
			// che indica di generare un oggetto DataTable
			DataTable dt_nuovo_risultato;
			// The driver returns a fresh, possibly empty, DataTable even on failure; only the
			// boolean signals success.
			if (ado_driver.SetQuery(sql, parametri, out dt_nuovo_risultato)) {
				Debug(2, "Eseguita query: " + sql);
				if (dt_nuovo_risultato != null) {
					Debug(2, "Restituiti " + dt_nuovo_risultato.Rows.Count + " records");
				} else {
					Debug(2, "Restituito un datatable NULL");
				}

				// Incremento il counter statico che indica il numero totale di query eseguite
				numero_query_eseguite++;
				// Incremento il counter della singola istanza che indica il numero di query eseguite
				// su questo oggetto QDB
				numero_query++;

				// Se l'oggetto risultato creato non appartiene ad una transazione appena terminata lo memorizzo,
				// in caso contrario lo scarto senza aggiornare l'area di memoria contenente l'ultimo oggetto DataTable.
				// N.B.: se nell'istruzione SQL da eseguire sono inserite più query, la funzione Adapter.Fill di ADO.NET
				// restituisce il risultato di quella più vecchia (prima query). E' quindi inutile chiamare due volte
				// la Fill su un comando Select che include altre query termiante da ; ma bisogna spezzettarle e richiamare
				// più volte la Fill
				if (last_result == null || dataTableName == "") {
					// An unnamed query always replaces last_result; a named one replaces it only
					// when no previous result exists, so GetDataTable() keeps pointing at the last
					// unnamed result.
					last_result = dt_nuovo_risultato;
				}

				// salvo il dt a hashtable se è stato impostato un nome per la query attuale
				if (dataTableName != "") {
					if (ht_dataTable.Contains(dataTableName)) {
						// Reusing a name overwrites the stored table; earlier references to it are
						// not cleared.
						ht_dataTable[dataTableName] = dt_nuovo_risultato;
						Debug(3, "Il risultato della query è stato sovrascritto al nome: " + dataTableName);
					} else {
						ht_dataTable.Add(dataTableName, dt_nuovo_risultato);
						Debug(3, "Il risultato della query è stato aggiunto al nome: " + dataTableName);
					}

					Debug(4, "L'oggetto contiene un HashTable di risultati composta da " + ht_dataTable.Count + " elementi");
				}

				return true;
			} else {
				// A failure also clears the unnamed result, so GetDataTable() then returns an
				// empty table rather than stale data.
				last_result = null;

				Debug(1, "Errore nell'eseguire la query: " + sql);
				Debug(1, ado_driver.GetLastError().Message);

				InsertError("Errore nell'eseguire la query: " + sql, ado_driver.GetLastError());

				return false;
			}
		}
		/// <summary>
		/// Esegue la query passata come argomento e restituisce un oggetto DataTable con il risultato.
		/// <para>
		/// Utilizzare il metodo GetDataTable per ottenere l'oggetto DataTable
		/// </para>
		///	<para>
		/// Utilizzare QDB3.GetLastError() per ottenere informazioni su eventuali errori riscontrati
		/// </para>
		/// </summary>
		/// <param name="sql">Stringa sql da eseguire</param>
		/// <returns>Restituisce true se non ci sono stati errori nella query (comprese le connessione assenti)</returns>
		public bool SetQuery(string sql, QParam qp) {
			return SetQuery(sql, qp, "");
		}
		/// <summary>
		/// Esegue la query passata come argomento e restituisce un oggetto DataTable con il risultato.
		/// <para>
		/// Utilizzare il metodo GetDataTable con il nome passato in questo metodo per ottenere l'oggetto DataTable risultante
		/// </para>
		///	<para>
		/// Utilizzare QDB3.GetLastError() per ottenere informazioni su eventuali errori riscontrati
		/// </para>
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="dataTableName"></param>
		/// <returns>Restituisce true se non ci sono stati errori nella query (comprese le connessione assenti)</returns>
		public bool SetQuery(string sql, string dataTableName) {
			return SetQuery(sql, null, dataTableName);
		}
		/// <summary>
		/// Esegue la query passata come argomento e restituisce un oggetto DataTable con il risultato.
		/// <para>
		/// Utilizzare il metodo GetDataTable per ottenere l'oggetto DataTable risultante
		/// </para>
		///	<para>
		/// Utilizzare QDB3.GetLastError() per ottenere informazioni su eventuali errori riscontrati
		/// </para>
		/// </summary>
		/// <param name="sql"></param>
		/// <returns>Restituisce true se non ci sono stati errori nella query (comprese le connessione assenti)</returns>
		public bool SetQuery(string sql) {
			return SetQuery(sql, null, "");
		}
		/// <summary>
		/// Runs a statement without producing a DataTable; last_result and the named tables are
		/// left unchanged.
		/// </summary>
		public bool ExecuteQuery(string sql, QParam parametri) {

			last_query = sql;
			// Invoco la ExecuteQuery dell'oggetto driver corrente, che non
			// genera un oggetto DataTable
			if (ado_driver.ExecuteQuery(sql, parametri)) {
				Debug(2, "Eseguita query: " + sql);

				// Incremento il counter statico che indica il numero totale di query eseguite
				numero_query_eseguite++;
				// Incremento il counter della singola istanza che indica il numero di query eseguite
				// su questo oggetto QDB
				numero_query++;
				// L'oggetto risultato non viene influenzato se la query passata non è di tipo Select...

				return true;
			} else {
				Debug(1, "Errore nell'eseguire la query: " + sql);
				Debug(1, ado_driver.GetLastError().Message);

				InsertError("Errore nell'eseguire la query: " + sql, ado_driver.GetLastError());

				return false;
			}
		}
		/// <summary>
		/// Without parameters the driver adds none to the command.
		/// </summary>
		public bool ExecuteQuery(string sql) {
			return ExecuteQuery(sql, null);
		}
		/// <summary>
		/// Restituisce il DataTable corrispondente all'ultima query eseguita. Se non sono presenti tabelle restituisce un oggetto DataTable vuoto.
		/// </summary>
		/// <returns></returns>
		public DataTable GetDataTable() {
			// Never returns null: with no result it returns a new empty DataTable each call.
			if (last_result != null) {
				return last_result;
			} else {
				//ATTENZIONE! Questa funzione non è coerente con l'interpretazione di NULL di ADO.Net!!
				return new DataTable();
			}
		}
		/// <summary>
		/// Restituisce il DataTable corrispondente al riferimento indicato come parametro. Se non sono presenti tabelle restituisce un oggetto DataTable vuoto.
		/// </summary>
		/// <param name="dataTableName">Nome del datatable risultato della SQL che si vuole ottenere</param>
		/// <returns></returns>
		public DataTable GetDataTable(string dataTableName) {
			// Unknown names also yield a new empty table, indistinguishable from a query that
			// returned no rows.
			if (ht_dataTable.Contains(dataTableName)) {
				return (DataTable)ht_dataTable[dataTableName];
			} else {
				//ATTENZIONE! Questa funzione non è coerente con l'interpretazione di NULL di ADO.Net!!
				return new DataTable();
			}
		}

		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di string all'interno dell'ultimo datatable disponibile
		/// </summary>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="nome_colonna">nome della colonna della tabella contenuta nell'oggetto DataTAble restituito dall'ultima query eseguita</param>
		/// <returns></returns>
		public string GetRecordString(int row_index, string nome_colonna) {
			DataTable dt_curr = GetDataTable();
			// Only an index past the end is guarded; a negative row_index or a missing column
			// still throws from DataTable.
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				// Conversion of DBNull and other values is left to QConvert.GetStringOrEmpty.
				return QConvert.GetStringOrEmpty(dt_curr.Rows[row_index][nome_colonna]);
			} else {
				return "";
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di string all'interno dell'ultimo datatable disponibile
		/// </summary>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="numero_colonna">indice di colonna partendo da 0</param>
		/// <returns></returns>
		public string GetRecordString(int row_index, int numero_colonna) {
			DataTable dt_curr = GetDataTable();
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return QConvert.GetStringOrEmpty(dt_curr.Rows[row_index][numero_colonna]);
			} else {
				return "";
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di string all'interno del datatable indicato dal nome passato come parametro
		/// </summary>
		/// <param name="nomeDataRow">nome dell'oggetto datatable in cui cercare la cella</param>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="numero_colonna">indice di colonna partendo da 0</param>
		/// <returns></returns>
		public string GetRecordString(string nomeDataRow, int row_index, int numero_colonna) {
			DataTable dt_curr = GetDataTable(nomeDataRow);
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return QConvert.GetStringOrEmpty(dt_curr.Rows[row_index][numero_colonna]);
			} else {
				return "";
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di string all'interno del datatable indicato dal nome passato come parametro
		/// </summary>
		/// <param name="nomeDataRow">nome dell'oggetto datatable in cui cercare la cella</param>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="nome_colonna">nome della colonna della tabella contenuta nell'oggetto DataTAble restituito dall'ultima query eseguita</param>
		/// <returns></returns>
		public string GetRecordString(string nomeDataRow, int row_index, string nome_colonna) {
			DataTable dt_curr = GetDataTable(nomeDataRow);
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return QConvert.GetStringOrEmpty(dt_curr.Rows[row_index][nome_colonna]);
			} else {
				return "";
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di intero all'interno dell'ultimo datatable disponibile
		/// </summary>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="nome_colonna">nome della colonna della tabella contenuta nell'oggetto DataTAble restituito dall'ultima query eseguita</param>
		/// <returns></returns>
		public int GetRecordInteger(int row_index, string nome_colonna) {
			DataTable dt_curr = GetDataTable();
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				// A row beyond the end returns 0, the same value as a stored zero.
				return QConvert.GetIntOrZero(dt_curr.Rows[row_index][nome_colonna]);
			} else {
				return 0;
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di intero all'interno dell'ultimo datatable disponibile
		/// </summary>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="numero_colonna">indice di colonna partendo da 0</param>
		/// <returns></returns>
		public int GetRecordInteger(int row_index, int numero_colonna) {
			DataTable dt_curr = GetDataTable();
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return QConvert.GetIntOrZero(dt_curr.Rows[row_index][numero_colonna]);
			} else {
				return 0;
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di intero dal datatable indicato dal nome passato come parametro
		/// </summary>
		/// <param name="nomeDataRow">nome dell'oggetto datatable in cui cercare la cella</param>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="nome_colonna">nome della colonna della tabella contenuta nell'oggetto DataTAble restituito dall'ultima query eseguita</param>
		/// <returns></returns>
		public int GetRecordInteger(string nomeDataRow, int row_index, string nome_colonna) {
			DataTable dt_curr = GetDataTable(nomeDataRow);
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return QConvert.GetIntOrZero(dt_curr.Rows[row_index][nome_colonna]);
			} else {
				return 0;
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di intero dal datatable indicato dal nome passato come parametro
		/// </summary>
		/// <param name="nomeDataRow">nome dell'oggetto datatable in cui cercare la cella</param>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="numero_colonna">indice di colonna partendo da 0</param>
		/// <returns></returns>
		public int GetRecordInteger(string nomeDataRow, int row_index, int numero_colonna) {
			DataTable dt_curr = GetDataTable(nomeDataRow);
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return QConvert.GetIntOrZero(dt_curr.Rows[row_index][numero_colonna]);
			} else {
				return 0;
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di float all'interno dell'ultimo datatable disponibile
		/// </summary>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="nome_colonna">nome della colonna della tabella contenuta nell'oggetto DataTAble restituito dall'ultima query eseguita</param>
		/// <returns></returns>
		public float GetRecordFloat(int row_index, string nome_colonna) {
			DataTable dt_curr = GetDataTable();
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return QConvert.GetFloatOrZero(dt_curr.Rows[row_index][nome_colonna]);
			} else {
				return 0;
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di float all'interno dell'ultimo datatable disponibile
		/// </summary>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="numero_colonna">indice di colonna partendo da 0</param>
		/// <returns></returns>
		public float GetRecordFloat(int row_index, int numero_colonna) {
			DataTable dt_curr = GetDataTable();
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return QConvert.GetFloatOrZero(dt_curr.Rows[row_index][numero_colonna]);
			} else {
				return 0;
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di float dal datatable indicato dal nome passato come parametro
		/// </summary>
		/// <param name="nomeDataRow">nome dell'oggetto datatable in cui cercare la cella</param>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="nome_colonna">nome della colonna della tabella contenuta nell'oggetto DataTAble restituito dall'ultima query eseguita</param>
		/// <returns></returns>
		public float GetRecordFloat(string nomeDataRow, int row_index, string nome_colonna) {
			DataTable dt_curr = GetDataTable(nomeDataRow);
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return QConvert.GetFloatOrZero(dt_curr.Rows[row_index][nome_colonna]);
			} else {
				return 0;
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di float dal datatable indicato dal nome passato come parametro
		/// </summary>
		/// <param name="nomeDataRow">nome dell'oggetto datatable in cui cercare la cella</param>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="numero_colonna">indice di colonna partendo da 0</param>
		/// <returns></returns>
		public float GetRecordFloat(string nomeDataRow, int row_index, int numero_colonna) {
			DataTable dt_curr = GetDataTable(nomeDataRow);
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return QConvert.GetFloatOrZero(dt_curr.Rows[row_index][numero_colonna]);
			} else {
				return 0;
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di oggetto all'interno dell'ultimo datatable disponibile
		/// </summary>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="numero_colonna">indice di colonna partendo da 0</param>
		/// <returns></returns>
		public object GetRecordObject(int row_index, int numero_colonna) {
			DataTable dt_curr = GetDataTable();
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				// Returns the raw cell, so DBNull.Value is passed through unchanged.
				return dt_curr.Rows[row_index][numero_colonna];
			} else {
				// Out of range yields the boxed int 0, not null; callers casting to another type
				// will fail.
				return 0;
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di oggetto all'interno dell'ultimo datatable disponibile
		/// </summary>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="nome_colonna">nome della colonna della tabella contenuta nell'oggetto DataTAble restituito dall'ultima query eseguita</param>
		/// <returns></returns>
		public object GetRecordObject(int row_index, string nome_colonna) {
			DataTable dt_curr = GetDataTable();
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return dt_curr.Rows[row_index][nome_colonna];
			} else {
				return 0;
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di oggetto dal datatable indicato dal nome passato come parametro
		/// </summary>
		/// <param name="nomeDataRow">nome dell'oggetto datatable in cui cercare la cella</param>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="numero_colonna">indice di colonna partendo da 0</param>
		/// <returns></returns>
		public object GetRecordObject(string nomeDataRow, int row_index, int numero_colonna) {
			DataTable dt_curr = GetDataTable(nomeDataRow);
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return dt_curr.Rows[row_index][numero_colonna];
			} else {
				return 0;
			}
		}
		/// <summary>
		/// Restituisce il contenuto della cella indicata sotto forma di oggetto dal datatable indicato dal nome passato come parametro
		/// </summary>
		/// <param name="nomeDataRow">nome dell'oggetto datatable in cui cercare la cella</param>
		/// <param name="row_index"> indice di riga partendo da 0</param>
		/// <param name="nome_colonna">nome della colonna della tabella contenuta nell'oggetto DataTAble restituito dall'ultima query eseguita</param>
		/// <returns></returns>
		public object GetRecordObject(string nomeDataRow, int row_index, string nome_colonna) {
			DataTable dt_curr = GetDataTable(nomeDataRow);
			if (dt_curr != null && dt_curr.Rows.Count > row_index) {
				return dt_curr.Rows[row_index][nome_colonna];
			} else {
				return 0;
			}
		}

		/// <summary>
		/// Works only on a connected SQLite object; any other driver gets false without an error
		/// being recorded.
		/// </summary>
		public bool SQLITE_ChangePassword(string new_pass) {
			if (connesso && curr_driver == DRIVERS.SQLITE3) {
				// The cast holds because curr_driver SQLITE3 always creates an SQLite3_Driver in
				// InitQDB3.
				return ((SQLite3_Driver)ado_driver).ChangePassword(new_pass);
			} else {
				return false;
			}
		}

		public bool Insert(string tabella, QParam qp) {
			if (curr_driver == DRIVERS.MYSQL5) {
				// Example for keys a and b: INSERT INTO t (a,b) VALUES (?a,?b).
				return Insert(tabella, qp, "?");
			} else if (curr_driver == DRIVERS.ODBC) {
				// la connessione ODBC è fatta su server tipo Foxpro
				return Insert(tabella, qp, "P?");
			} else if (curr_driver == DRIVERS.SQLITE3) {
				return Insert(tabella, qp, "@");
			} else {
				return Insert(tabella, qp, "@");
			}
		}

		/// <summary>
		/// A leading "P" marks a positional marker: the rest of the string is written once per
		/// column with no name, e.g. "P?" gives VALUES (?,?).
		/// </summary>
		private bool Insert(string tabella, QParam qp, string param_char) {

			string sql = "INSERT INTO " + tabella;

			StringBuilder insert_list = new StringBuilder();
			StringBuilder value_list = new StringBuilder();

			// Column order follows Hashtable enumeration; the drivers add parameters by
			// enumerating the same table, which keeps positional ODBC markers aligned with the
			// values.
			foreach (string k in qp.HashTable.Keys) {

				if (insert_list.Length > 0) insert_list.Append(",");
				// Keys are concatenated into the SQL as column names, so they must be valid
				// identifiers; only values travel as parameters.
				insert_list.Append(k);

				if (value_list.Length > 0) value_list.Append(",");
				if (param_char.StartsWith("P")) {
					value_list.Append(param_char.Substring(1));
				} else {
					value_list.Append(param_char + k);
				}
			}

			// An empty QParam yields "INSERT INTO t () VALUES ()", which the database may reject.
			sql += " (" + insert_list.ToString() + ") VALUES (" + value_list.ToString() + ")";

			return ExecuteQuery(sql, qp);
		}
		/// <summary>
		/// where_condition is appended verbatim and must include the WHERE keyword; an empty string
		/// updates every row.
		/// </summary>
		public bool Update(string tabella, QParam qp, string where_condition) {
			if (curr_driver == DRIVERS.MYSQL5) {
				return Update(tabella, qp, where_condition, "?");
			} else if (curr_driver == DRIVERS.ODBC) {
				// la connessione ODBC è fatta su server tipo Foxpro
				return Update(tabella, qp, where_condition, "P?");
			} else if (curr_driver == DRIVERS.SQLITE3) {
				return Update(tabella, qp, where_condition, "@");
			} else {
				return Update(tabella, qp, where_condition, "@");
			}
		}

		private bool Update(string tabella, QParam qp, string where_condition, string param_char) {

			string sql = "UPDATE " + tabella;

			StringBuilder set_caluse = new StringBuilder();

			foreach (string k in qp.HashTable.Keys) {

				if (set_caluse.Length > 0) set_caluse.Append(",");
				set_caluse.Append(k);
				set_caluse.Append(" = ");
				if (param_char.StartsWith("P")) {
					set_caluse.Append(param_char.Substring(1));
				} else {
					set_caluse.Append(param_char + k);
				}
			}

			// Example: keys a,b with "@" and "WHERE id=1" gives UPDATE t SET a = @a,b = @b WHERE
			// id=1.
			sql += " SET " + set_caluse.ToString() + " " + where_condition;

			return ExecuteQuery(sql, qp);
		}

		/// <summary>
		/// Avvia una transazione sul database
		/// </summary>
		/// <returns></returns>
		public bool InitTransazione() {
			// The flag mirrors the driver result, so a failed start also clears a flag already
			// set.
			transazione_in_corso = ado_driver.InitTransazione();
			return transazione_in_corso;
		}
		public bool CommitTransazione() {
			bool esito = ado_driver.CommitTransazione();
			// On failure the flag stays set and the caller may still try a rollback.
			if (esito)
				transazione_in_corso = false;

			return esito;
		}
		public bool RollBackTransazione() {

			bool esito = ado_driver.RollBackTransazione();
			if (esito)
				transazione_in_corso = false;

			return esito;
		}
		
		/// <summary>
		/// Se la tabella su cui sono state fatte operazioni ha una colonna di tipo AUTO_INCREMENT
		/// questa funzione restituisce l'ultimo ID inserito via via dal database
		/// </summary>
		/// <returns></returns>
		public int GetLastInsertId() {
			return ado_driver.GetLastInsertId();
		}

		public Exception GetLastError() {
			// Null when this instance has recorded no error.
			return list_error.Count > 0 ? (Exception)list_error[0] : null;
		}

		/// <summary>
		/// Restituisce la pila di errori accumulata da questa istanza di QDB. attenzione, restituisce null (non vuoto ma null)
		/// se non ci sono errori
		/// </summary>
		/// <returns></returns>
		public Exception[] GetErrors() {
			// Index 0 holds the newest error, matching GetLastError.
			return list_error.Count == 0 ? null : (Exception[])list_error.ToArray(typeof(Exception));
		}

		public string GetLastErrorString() {
			return list_error.Count > 0 ? ((Exception)list_error[0]).Message : "";
		}
		/// <summary>
		/// Chiude la connessione corrente
		/// </summary>
		public bool Close() {
			// If disconnect fails, counters and stored results are kept and the object still
			// counts as connected.
			if (!ado_driver.Disconnect()) {
				InsertError("Errore di disconnessione dal server", ado_driver.GetLastError());
				return false;
			}

			// Chiudo un oggetto con connessione attiva e decremento il counter
			if (connesso) {
				// Guarded by connesso so a second Close, or Close after a failed connect, does not
				// unbalance the static counters.
				numero_connessioni_aperte--;
				numero_connessioni_chiuse++;
				connesso = false;
			}

			Debug(1, "Oggetto QDB3 disconnesso.");
			Debug(2, String.Format("Ci sono {0} oggetti QDB3 attualmente connessi", numero_connessioni_aperte));

			// The named results are dropped but last_result is not, so GetDataTable() still
			// returns the last unnamed result after Close.
			ht_dataTable.Clear();
			list_error.Clear();

			return true;
		}
		public void Dispose() {
			// Close's result is ignored; the clears below repeat what a successful Close already
			// did and matter only when it failed.
			this.Close();
			ht_dataTable.Clear();
			list_error.Clear();
		}
		public override string ToString() {

			string desc = "Oggetto QDB3 versione " + QDB.VERSIONE + "\n";
			if (connesso) {
				// Seconds truncated toward zero by the int cast.
				desc += "Connesso da " + (int)DateTime.Now.Subtract(dt_connessione).TotalSeconds + " secondi\n";
			} else {
				desc += "NON CONNESSO\n";
			}
			desc += "Driver connessione: " + curr_driver.ToString() + "\n";
			// The connection string is included as given, password included.
			desc += "String di connessione: " + c_string + "\n";
			desc += "Ci sono " + numero_connessioni_aperte + " oggetti QDB3 connessi\n";
			desc += "Su questo oggetto sono state eseguite " + numero_query + " query su un totale di" + numero_query_eseguite + "\n";
			desc += "L'oggetto corrente ha generato " + list_error.Count + " errori\n";
			desc += "L'HashTable dei nomi ha una dimensione pari a " + ht_dataTable.Count;

			desc += "Ultima query eseguita: " + last_query;
			if (list_error.Count > 0)
				desc += "Ultime errore generato: " + GetLastErrorString();

			return desc;

		}

		#endregion

	}
}
