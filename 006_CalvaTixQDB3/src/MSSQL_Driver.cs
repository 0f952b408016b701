/*
 * Runs SQL Server queries and transactions behind the QAdoDriver interface. Connect opens the
 * SqlConnection that every later call needs. SetQuery fills a DataTable, and ExecuteQuery runs a
 * statement without a result set. Each command is bound to the shared connection and to whatever
 * transaction is currently stored. Failures never throw: each method stores the exception in
 * last_error and returns false, and callers read it back through GetLastError.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace CalvaTix.QDB3 {
	internal class MSSQL_Driver : QAdoDriver {
		public SqlConnection connection;
		public SqlDataAdapter data_adapter;
		public SqlCommandBuilder command_builder;
		public SqlTransaction transaction;
		private Exception last_error;
		/// <summary>
		/// Explicit interface implementation, so Connect can only be reached through a QAdoDriver
		/// reference. The connection field is assigned before Open runs.
		/// </summary>
		bool QAdoDriver.Connect(string c_string) {
			try {
				connection = new SqlConnection(c_string);
				connection.Open();
				return true;
			} catch (Exception e) {
				last_error = e;
				return false;
			}
		}
		public bool Disconnect() {
			if (connection != null) {
				try {
					connection.Close();
					return true;
				} catch (Exception e) {
					last_error = e;
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// dt_out is always a non-null DataTable, empty when the method fails.
		/// </summary>
		public bool SetQuery(string query, QParam qp, out DataTable dt_out) {
			dt_out = new DataTable();

			if (connection == null) {
				Exception e = new Exception("Impossibile eseguire il metodo SetQuery dato che la connessione non è stabilita");
				last_error = e;
				return false;
			}
			try {
				// A new adapter is created on every call and replaces the one from the previous
				// query.
				data_adapter = new SqlDataAdapter();
				// transaction is null unless InitTransazione succeeded, so commands run outside a
				// transaction by default.
				SqlCommand cmd_obj = new SqlCommand(query, connection, transaction);

				if (qp != null) {
					// Each key in qp.HashTable becomes a parameter name as written, so it must
					// match the placeholder in the SQL text, e.g. key "@id" for "WHERE id = @id".
					foreach (string k in qp.HashTable.Keys) {
						cmd_obj.Parameters.AddWithValue(k, qp.GetParametro(k));
					}
				}

				data_adapter.SelectCommand = cmd_obj;
				// riempo il datatable dt_out
				data_adapter.Fill(dt_out);
				// Built from the adapter after Fill and kept in a field.
				command_builder = new SqlCommandBuilder(data_adapter);

				return true;
			} catch (Exception e) {
				last_error = e;
				return false;
			}
		}
		public bool ExecuteQuery(string query, QParam qp) {
			if (connection == null) {
				Exception e = new Exception("Impossibile eseguire il metodo SetQuery dato che la connessione non è stabilita");
				last_error = e;
				return false;
			}
			try {
				SqlCommand cmd_obj = new SqlCommand(query, connection, transaction);
				if (qp != null) {
					foreach (string k in qp.HashTable.Keys) {
						cmd_obj.Parameters.AddWithValue(k, qp.GetParametro(k));
					}
				}

				// The affected-row count is discarded; only success or failure is reported.
				cmd_obj.ExecuteNonQuery();
			} catch (Exception e) {
				last_error = e;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Always returns 0 and records an exception in last_error.
		/// </summary>
		public int GetLastInsertId() {
			Console.WriteLine("Metodo GetLastInsertId non implementato per driver odbc");
			last_error = new Exception("Metodo GetLastInsertId non implementato per driver odbc");
			return 0;
		}
		/// <summary>
		/// last_error is never cleared on success, so this can return an error from an earlier
		/// call.
		/// </summary>
		public Exception GetLastError() {
			return last_error;
		}

		/// <summary>
		/// A second begin fails while transaction is non-null; it is reset to null after a successful
		/// commit or rollback.
		/// </summary>
		public bool InitTransazione() {
			if (connection == null) {
				Exception e = new Exception("Impossibile eseguire la transazione dato che la connessione non è stabilita");
				last_error = e;
				return false;
			}
			if (transaction != null) {
				Exception e = new Exception("Transazione già in corso sulla connessione corrente");
				last_error = e;
				return false;
			}
			try {
				transaction = connection.BeginTransaction();
				return true;
			} catch (Exception e) {
				last_error = e;
				return false;
			}
		}
		public bool CommitTransazione() {
			if (connection == null) {
				Exception e = new Exception("Impossibile eseguire il commit della transazione dato che la connessione non è stabilita");
				last_error = e;
				return false;
			}
			if (transaction == null) {
				Exception e = new Exception("Commit non possibile in quanto la transazione non è in corso");
				last_error = e;
				return false;
			}
			try {
				// transaction is cleared afterwards, so a later InitTransazione on
				// this driver can begin a new one.
				transaction.Commit();
				transaction = null;
				return true;
			} catch (Exception e) {
				last_error = e;
				return false;
			}
		}
		public bool RollBackTransazione() {
			if (connection == null) {
				Exception e = new Exception("Impossibile eseguire il rollback della transazione dato che la connessione non è stabilita");
				last_error = e;
				return false;
			}
			if (transaction == null) {
				Exception e = new Exception("RollBack non possibile in quanto la transazione non è in corso");
				last_error = e;
				return false;
			}
			try {
				transaction.Rollback();
				transaction = null;
				return true;
			} catch (Exception e) {
				last_error = e;
				return false;
			}
		}
	}
}
