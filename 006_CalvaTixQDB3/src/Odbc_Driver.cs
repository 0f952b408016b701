/*
 * Exposes an ODBC connection through the QAdoDriver contract and turns every caught exception into
 * a false return plus a stored error. Connect opens the connection that the other methods check
 * for. SetQuery and ExecuteQuery build their commands on that connection and bind them to the
 * transaction field whenever InitTransazione has opened one; CommitTransazione or
 * RollBackTransazione clears the field again. Unlike the MySQL driver it stores no inserted id, so
 * GetLastInsertId only records an error and returns 0. The connection, adapter, builder and
 * transaction fields are public, so outside code can reach the same objects.
 */
using System;
using System.Data;
using System.Data.Odbc;


namespace CalvaTix.QDB3
{
    class Odbc_Driver : QAdoDriver
    {
        public OdbcConnection connection = null;
        public OdbcDataAdapter data_adapter = null;
        public OdbcCommandBuilder command_builder = null;
        public OdbcTransaction transaction = null;
 
        Exception last_error = null;

        /// <summary>
        /// Implemented explicitly, so Connect can only be called through a QAdoDriver reference and
        /// not through an Odbc_Driver variable.
        /// </summary>
        bool QAdoDriver.Connect(string c_string)
        {
            try
            {
                // The field is assigned before Open, so a failed Open still leaves a non-null
                // connection that the later null checks accept.
                connection = new OdbcConnection(c_string);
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
                    // The reference is kept after closing, so the null checks in the other methods
                    // still pass afterwards.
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
                // Each call creates a new adapter, which replaces the previous one held in the
                // public field.
                data_adapter = new OdbcDataAdapter();
                // The transaction field, null or not, is attached so the query runs inside any
                // open transaction.
                OdbcCommand cmd = new OdbcCommand(query, connection, transaction);

                //scandisce i parametri
                if (qp != null)
                    foreach (string par in qp.HashTable.Keys)
                    {
                        // Every QParam key becomes one parameter, named by the key and valued
                        // through GetParametro. The key is already in the table's form, so the
                        // lookup finds the stored value.
                        cmd.Parameters.AddWithValue(par, qp.GetParametro(par));
                    }

                data_adapter.SelectCommand = cmd;
                // Fill uses the already open connection and appends the result rows to dt_out.
                data_adapter.Fill(dt_out);

                // The builder attaches to the adapter and derives insert, update and delete
                // commands from its select command.
                command_builder = new OdbcCommandBuilder(data_adapter);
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
                OdbcCommand cmd = new OdbcCommand(query, connection, transaction);

                //scandisce i parametri
                if (qp != null)
                    foreach (string par in qp.HashTable.Keys)
                    {
                        cmd.Parameters.AddWithValue(par, qp.GetParametro(par));
                    }

                // The affected-row count is discarded, so success only means no exception was
                // thrown; zero matched rows still returns true.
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
        /// Every call returns 0 and overwrites last_error, writing the same message to the console,
        /// even though no operation failed.
        /// </summary>
        public int GetLastInsertId()
        {
            Console.WriteLine("Metodo GetLastInsertId non implementato per driver odbc");
            last_error = new Exception("Metodo GetLastInsertId non implementato per driver odbc");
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
                // The field is cleared only after Commit succeeds. If Commit throws, the field
                // stays set and InitTransazione keeps refusing.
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
                // The field is cleared only on success, so a failed Rollback leaves the
                // transaction in place for another attempt.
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
