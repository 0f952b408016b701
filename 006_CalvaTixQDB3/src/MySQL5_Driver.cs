/*
 * Wraps a MySQL connection behind the QAdoDriver contract so callers get true or false results
 * instead of exceptions. Connect opens the connection that the other methods check for. SetQuery
 * fills a DataTable and ExecuteQuery runs statements that return no rows; both bind their commands
 * to the current transaction when one is open. InitTransazione, CommitTransazione and
 * RollBackTransazione manage that single transaction field. ExecuteQuery also stores the inserted
 * id that GetLastInsertId returns later, and every caught failure is kept in last_error for
 * GetLastError.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;


namespace CalvaTix.QDB3
{
    class MySql5_Driver : QAdoDriver
    {
        /// <summary>
        /// Connect sets this even when Open then fails, and Disconnect leaves it in place, so a
        /// non-null value only means Connect was called at least once.
        /// </summary>
        MySqlConnection connection = null;
        MySqlDataAdapter data_adapter = null;
        MySqlCommandBuilder command_builder = null;
        /// <summary>
        /// Null when no transaction is open. It is passed to every command, so statements run
        /// inside the transaction whenever one exists, and only one can exist at a time.
        /// </summary>
        MySqlTransaction transaction = null;
        /// <summary>
        /// Only a successful ExecuteQuery updates this; SetQuery leaves it unchanged.
        /// </summary>
        long last_insert_id = 0;
        /// <summary>
        /// Nothing clears this on success, so it is meaningful only right after a method has
        /// returned false.
        /// </summary>
        Exception last_error = null;

        public bool Connect(string c_string)
        {
            try
            {
                // The field is assigned before Open, so a failed Open still leaves a connection
                // object that the later null checks accept.
                connection = new MySqlConnection(c_string);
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
                    // The reference is kept after closing, so reusing the driver needs a new
                    // Connect, which creates a fresh connection object.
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
                // Each call creates a new adapter, which replaces the one left in the field by the
                // previous SetQuery.
                data_adapter = new MySqlDataAdapter();
                // Binding the transaction field lets the select see changes already made inside
                // the open transaction; a null field runs the command outside any transaction.
                MySqlCommand cmd = new MySqlCommand(query, connection, transaction);

                //scandisce i parametri
                if (qp != null)
                    foreach (string par in qp.HashTable.Keys)
                    {
                        // Each QParam key becomes the parameter name as is, and its value comes
                        // from GetParametro. With QParam's default settings those keys are already
                        // lowercase.
                        cmd.Parameters.AddWithValue(par, qp.GetParametro(par));
                    }

                data_adapter.SelectCommand = cmd;
                // The command's connection is already open, so Fill uses it directly and appends
                // the result rows to the empty dt_out.
                data_adapter.Fill(dt_out);

                // The builder attaches to the adapter and derives insert, update and delete
                // commands from the adapter's select command.
                command_builder = new MySqlCommandBuilder(data_adapter);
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
                MySqlCommand cmd = new MySqlCommand(query, connection, transaction);
                //scandisce i parametri
                if (qp != null)
                    foreach (string par in qp.HashTable.Keys)
                    {
                        cmd.Parameters.AddWithValue(par, qp.GetParametro(par));
                    }

                cmd.ExecuteNonQuery();

                // The id is read from this command right after it runs, so it belongs to the
                // statement just executed.
                last_insert_id = cmd.LastInsertedId;

                return true;
            }
            catch (Exception ex)
            {
                last_error = ex;
                return false;
            }
        }

        public int GetLastInsertId()
        {
            // Returns the id saved by the most recent successful ExecuteQuery, or 0 if no such
            // call has run yet.
            return (int) last_insert_id;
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

            // Refusing a second begin keeps the single transaction field from being overwritten
            // while its transaction is still open.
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
                // The field is cleared only after Commit succeeds. If Commit throws, the field
                // stays set, and InitTransazione keeps refusing until a rollback succeeds.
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
                // As with commit, the field stays set when Rollback throws, so the call can be
                // retried.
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
