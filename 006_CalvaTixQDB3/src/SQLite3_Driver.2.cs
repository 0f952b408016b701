/*
 * Drives a SQLite database through the QAdoDriver contract and reports failures as false returns,
 * keeping the exception for GetLastError. Connect opens the connection. SetQuery fills a DataTable
 * and ExecuteQuery runs statements, each inside the transaction opened by InitTransazione until it
 * is committed or rolled back. GetLastInsertId asks the database itself by running a query through
 * SetQuery on the same connection. ChangePassword is the one method outside the contract, and it
 * reports failure without recording an error.
 */
using System;
using System.Data;
using System.Data.SQLite;


// Legge un database SQLITE
namespace CalvaTix.QDB3
{
    class SQLite3_Driver : QAdoDriver
    {
        public SQLiteConnection connection = null;
        public SQLiteDataAdapter data_adapter = null;
        public SQLiteCommandBuilder command_builder = null;
        public SQLiteTransaction transaction = null;
        Exception last_error = null;

        /// <summary>
        /// Returns false both when no connection exists and when ChangePassword throws. The
        /// exception is swallowed and last_error is left untouched.
        /// </summary>
        public bool ChangePassword(string new_password)
        {
            try
            {
                if (connection != null)
                {
                    connection.ChangePassword(new_password);
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Implemented explicitly, so Connect is reachable only through a QAdoDriver reference.
        /// </summary>
        bool QAdoDriver.Connect(string c_string)
        {
            try
            {
                // The field is assigned before Open, so a failed Open still leaves a non-null
                // connection that the later null checks accept.
                connection = new SQLiteConnection(c_string);
                connection.Open();
                return true;
            }
            catch (Exception ex)
            {
                last_error = ex;
                return false;
            }
        }

        public bool Disconnect()
        {
            if (connection != null)
            {
                try
                {
                    // The reference is kept after closing, so the other methods' null checks still
                    // pass afterwards.
                    connection.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    last_error = ex;
                    return false;
                }
            }
            else
                return true;
        }

        public bool SetQuery(string query, QParam qp, out DataTable dt_out)
        {
            dt_out = new DataTable();

            if (connection == null)
            {
                Exception ex = new Exception("Impossibile eseguire il metodo SetQuery dato che la connessione non è stabilita");
                last_error = ex;
                return false;
            }

            try
            {
                // Each call replaces the adapter field; GetLastInsertId also passes through here
                // and so replaces it too.
                data_adapter = new SQLiteDataAdapter();
                // Attaching the transaction field lets reads see rows written earlier in the same
                // open transaction.
                SQLiteCommand cmd = new SQLiteCommand(query, connection, transaction);

                //scandisce i parametri
                if (qp != null)
                    foreach (string par in qp.HashTable.Keys)
                    {
                        // Each QParam key is used as is as the parameter name, and its value comes
                        // from GetParametro.
                        cmd.Parameters.AddWithValue(par, qp.GetParametro(par));
                    }

                data_adapter.SelectCommand = cmd;
                // Fill runs on the already open connection and appends rows to dt_out.
                data_adapter.Fill(dt_out);

                // The builder attaches to the adapter and derives insert, update and delete
                // commands from its select command.
                command_builder = new SQLiteCommandBuilder(data_adapter);
                return true;
            }
            catch (Exception ex)
            {
                last_error = ex;
                return false;
            }
        }

        public bool ExecuteQuery(string query, QParam qp)
        {
            if (connection == null)
            {
                Exception ex = new Exception("Impossibile eseguire il metodo SetQuery dato che la connessione non è stabilita");
                last_error = ex;
                return false;
            }

            try
            {
                SQLiteCommand cmd = new SQLiteCommand(query, connection, transaction);

                //scandisce i parametri
                if (qp != null)
                    foreach (string par in qp.HashTable.Keys)
                    {
                        cmd.Parameters.AddWithValue(par, qp.GetParametro(par));
                    }

                // The affected-row count is ignored, so an update that matches no rows still
                // returns true.
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                last_error = ex;
                return false;
            }
        }

        /// <summary>
        /// last_insert_rowid() is tracked per connection, so this returns the rowid of the latest
        /// insert made on this connection by any means, not only through ExecuteQuery. Because it
        /// goes through SetQuery, it replaces data_adapter and command_builder, and a failed query
        /// leaves its exception in last_error.
        /// </summary>
        public int GetLastInsertId()
        {
            DataTable dt = new DataTable();
            if (SetQuery("SELECT last_insert_rowid()",null,out dt))
            {
                // The value goes through QConvert.GetIntOrZero: a rowid of 42 returns 42, while a
                // rowid beyond the int range fails to convert and becomes 0.
                if (dt.Rows.Count > 0)
                    return QConvert.GetIntOrZero(dt.Rows[0][0]);
            }

            // A failed query also returns 0, the same value SQLite gives when no insert has
            // happened, so 0 alone cannot tell these cases apart.
            return 0;
        }

        public Exception GetLastError()
        {
            return last_error;
        }

        public bool InitTransazione()
        {
            if (connection == null)
            {
                Exception ex = new Exception("Impossibile eseguire la transazione dato che la connessione non è stabilita");
                last_error = ex;
                return false;
            }

            // A second begin is refused so that the open transaction is not replaced while it is
            // still active.
            if (transaction != null)
            {
                Exception ex = new Exception("Transazione già in corso sulla connessione corrente");
                last_error = ex;
                return false;
            }

            try
            {
                transaction = connection.BeginTransaction();
                return true;
            }
            catch (Exception ex)
            {
                last_error = ex;
                return false;
            }
        }

        public bool CommitTransazione()
        {
            if (connection == null)
            {
                Exception ex = new Exception("Impossibile eseguire il commit della transazione dato che la connessione non è stabilita");
                last_error = ex;
                return false;
            }

            if (transaction == null)
            {
                Exception ex = new Exception("Commit non possibile in quanto la transazione non è in corso");
                last_error = ex;
                return false;
            }

            try
            {
                transaction.Commit();
                // Cleared only after Commit succeeds. A throwing Commit leaves the field set,
                // which keeps InitTransazione refusing.
                transaction = null;
                return true;
            }
            catch (Exception ex)
            {
                last_error = ex;
                return false;
            }
        }

        public bool RollBackTransazione()
        {
            if (connection == null)
            {
                Exception ex = new Exception("Impossibile eseguire il rollback della transazione dato che la connessione non è stabilita");
                last_error = ex;
                return false;
            }

            if (transaction == null)
            {
                Exception ex = new Exception("RollBack non possibile in quanto la transazione non è in corso");
                last_error = ex;
                return false;
            }

            try
            {
                transaction.Rollback();
                // Cleared only on success, so a failed Rollback can be retried.
                transaction = null;
                return true;
            }
            catch (Exception ex)
            {
                last_error = ex;
                return false;
            }
        }
    }
}
