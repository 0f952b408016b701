using System;
using System.Data;
using System.Data.SQLite;

// Aggiunte opzioni su connection string:
// - per utilizzare password nella connessione al database
// Aggiunti metodi per:
// - attivare la password sul database e modificarla in seguito

/// <summary>
/// L'utilizzo di questa classe necessita della presenza della dll SQLite.NET (proveneinte da http://sqlite.phxsoftware.com/)
/// </summary>
namespace CalvaTix.QDB3 {
	/// <summary>
	/// SQLite driver; errors are wrapped in SQLiteLastError together with the name of the operation
	/// that failed.
	/// </summary>
	internal class SQLite3_Driver : QAdoDriver {

		public SQLiteConnection connessione;
		public SQLiteDataAdapter data_adapter;
		public SQLiteCommandBuilder command_builder;
		public SQLiteTransaction transaction;

		private SQLiteLastError last_error;

		/// <summary>
		/// The original exception is kept in ex; Message and Source of the wrapper itself are the
		/// Exception defaults.
		/// </summary>
		class SQLiteLastError : Exception {
			public object tipo;
			public Exception ex;

			public SQLiteLastError(object tipo, Exception ex) {
				this.tipo = tipo;
				this.ex = ex;
			}
		}
		/// <summary>
		/// Tenta una connessione a database.
		/// </summary>
		/// <param name="c_string">
		/// Stringa di connessione SQLite
		/// </param>
		/// <returns>True se il metodo è stato eseguito correttamente</returns>
		public bool Connect(string c_string) {
			try {
				connessione = new SQLiteConnection(c_string);
				connessione.Open();

				return true;
			} catch (Exception e) {
				// On a failed open connessione is kept anyway, so later calls pass the null check
				// and fail inside the provider.
				last_error = new SQLiteLastError("Connect", e);
				return false;
			}
		}

		/// <summary>
		/// Cambia la password del database sul db correntemente connesso
		/// </summary>
		/// <param name="new_pass"></param>
		/// <returns>true se l'operazioen ha avuto successo</returns>
		public bool ChangePassword(string new_pass) {
			try {
				// Throws into the catch if connessione is null, since no null check precedes it.
				connessione.ChangePassword(new_pass);
				return true;
			} catch (Exception e) {
				last_error = new SQLiteLastError("ChangePassword", e);
				return false;
			}
		}

		/// <summary>
		/// Chiude l'oggetto sqlconnection creato e ripulisce gli oggetti interni utilizzati
		/// </summary>
		/// <returns>true se l'operazione ha avuto successo</returns>
		public bool Disconnect() {
			if (connessione != null) {
				try {
					connessione.Close();
				} catch (Exception e) {
					last_error = new SQLiteLastError("Disconnect", e);
					return false;
				}
			}
			// Resetting the fields makes later calls fail with the "connection not established"
			// error instead of using a closed connection.
			connessione = null;
			data_adapter = null;
			command_builder = null;
			transaction = null;

			return true;
		}
		/// <summary>
		/// Esegue la query SQL, eventualmente di tipo INSERT UPDATE o SELECT, passata come argomento.
		/// Se la query è una selezione, restituisce un oggetto DataTable con i values.
		/// </summary>
		/// <param name="query">Query da eseguire di tipo passata INSERT, UPDATE o SELECT</param>
		/// <param name="dt_out">oggetto DataTable contenente il risultato</param>
		/// <returns>true se l'operazione ha avuto successo</returns>
		public bool SetQuery(string query, QParam qp, out DataTable dt_out) {
			dt_out = new DataTable();

			if (connessione == null) {
				Exception e = new Exception("Impossibile eseguire il metodo SetQuery dato che la connessione non è stabilita");
				last_error = new SQLiteLastError("SetQuery", e);
				return false;
			}

			try {

				data_adapter = new SQLiteDataAdapter();
				// transaction is always null here because InitTransazione never creates one, so
				// commands run outside an explicit transaction.
				SQLiteCommand cmd_obj = new SQLiteCommand(query, connessione, transaction);

				if (qp != null) {
					foreach (string k in qp.HashTable.Keys) {
						cmd_obj.Parameters.AddWithValue(k, qp.GetParametro(k));
					}
				}

				data_adapter.SelectCommand = cmd_obj;
				// riempo il datatable dt_out
				data_adapter.Fill(dt_out);

				// Created after SelectCommand is set, which the command builder needs.
				command_builder = new SQLiteCommandBuilder(data_adapter);

				return true;
			} catch (Exception e) {
				last_error = new SQLiteLastError("SetQuery", e);
				return false;
			}
		}
		/// <summary>
		/// Esegue la query (non da select) passata come argomento
		/// </summary>
		/// <param name="query"></param>
		/// <returns>true se la query ha avuto successo</returns>
		public bool ExecuteQuery(string query, QParam qp) {

			if (connessione == null) {
				Exception e = new Exception("Impossibile eseguire il metodo ExecuteQuery dato che la connessione non è stabilita");
				last_error = new SQLiteLastError("SetQuery", e);
				return false;
			}
			try {
				SQLiteCommand cmd_obj = new SQLiteCommand(query, connessione, transaction);

				if (qp != null) {
					foreach (string k in qp.HashTable.Keys) {
						cmd_obj.Parameters.AddWithValue(k, qp.GetParametro(k));
					}
				}

				cmd_obj.ExecuteNonQuery();

			} catch (Exception e) {
				last_error = new SQLiteLastError("ExecuteQuery", e);
				return false;
			}

			return true;
		}
		/// <summary>
		/// Restituisce l'ultimo record id incrementale inserito nel database da questa connessione
		/// </summary>
		/// <returns>intero id</returns>
		public int GetLastInsertId() {
			Console.WriteLine("Metodo GetLastInsertId non implementato per driver odbc");
			// ex is null in this wrapper, so code reading it must allow for that.
			last_error = new SQLiteLastError("Metodo GetLastInsertId non implementato per driver odbc", null);
			return 0;
		}
		/// <summary>
		/// Restituisce informazioni sull'ultimo errore rilevato da questo driver
		/// </summary>
		/// <returns></returns>
		public Exception GetLastError() {
			return last_error;
		}
		public bool InitTransazione() {
			if (connessione == null) {
				Exception e = new Exception("Impossibile eseguire la transazione dato che la connessione non è stabilita");
				last_error = new SQLiteLastError("SetQuery", e);
				return false;
			}
			if (transaction != null) {
				Exception e = new Exception("Transazione già in corso sulla connessione corrente");
				last_error = new SQLiteLastError("SetQuery", e);
				return false;
			}

			try {
				// transaction stays null, so every later Commit or Rollback fails with "not in
				// progress" and QDB keeps TransazioneInCorso set.
				transaction = null;
				return true;
			} catch (Exception e) {
				last_error = new SQLiteLastError("InitTransazione", e);

				return false;
			}
		}
		public bool CommitTransazione() {
			if (connessione == null) {
				Exception e = new Exception("Impossibile eseguire il commit della transazione dato che la connessione non è stabilita");
				last_error = new SQLiteLastError("SetQuery", e);
				return false;
			}
			if (transaction == null) {
				Exception e = new Exception("Commit non possibile in quanto la transazione non è in corso");
				last_error = new SQLiteLastError("SetQuery", e);
				return false;
			}

			try {
				transaction = null;
				return true;
			} catch (Exception e) {
				last_error = new SQLiteLastError("CommitTransazione", e);

				return false;
			}
		}
		public bool RollBackTransazione() {
			if (connessione == null) {
				Exception e = new Exception("Impossibile eseguire il rollback della transazione dato che la connessione non è stabilita");
				last_error = new SQLiteLastError("SetQuery", e);
				return false;
			}
			if (transaction == null) {
				Exception e = new Exception("RollBack non possibile in quanto la transazione non è in corso");
				last_error = new SQLiteLastError("SetQuery", e);
				return false;
			}

			try {
				transaction = null;
				return true;
			} catch (Exception e) {
				last_error = new SQLiteLastError("RollBackTransazione", e);

				return false;
			}
		}
	}
}
