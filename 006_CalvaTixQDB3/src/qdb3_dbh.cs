/*
 * Holds the connection settings for one database endpoint and turns them into a provider
 * connection string, alongside the QAdoDriver contract the drivers implement. ReadXML loads the
 * settings from a named section under a QDB3 element of an XML file. It logs problems to
 * GlobalQDB.qlog_err and returns false instead of throwing. The properties let callers read or
 * override each setting afterwards. ConnectionString combines the settings on demand unless an
 * explicit string was supplied.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;

namespace CalvaTix.QDB3
{
    // Effettua la connessione ad un database
    public class QDBEndPoint
    {
        // Variabili connessione
        private int verbosity = 3;

        /// <summary>
        /// ReadXML leaves this unchanged when the driver element is missing or does not name a
        /// QDB.DRIVERS member.
        /// </summary>
        private QDB.DRIVERS default_driver;
        private string nomedb;                      // Nome del database
        private string ip;                          // ip del database
        private string m_username, m_password;      // username e password per l'accesso al database
        private bool compress;                      // compressione tra client e server
        private bool force_debug;                   // setta qlog_err verso stdout

        /// <summary>
        /// Empty means ConnectionString is derived from the other fields; any other value is
        /// returned as is.
        /// </summary>
        private string c_string = "";


        // questo metodo fa una lettura completa del file xml senza possibilita di selezionare sub-sections
        public bool ReadXML(string filename)
        {
            return ReadXML(filename, "Default");
        }

        private String GetStringOrEmpyValue(XmlNode x, String valore)
        {
            // Indexing an XmlNode by name returns its first child element with that name, so a
            // missing element or a null section yields an empty string.
            if (x == null || x[valore] == null) return "";
            try
            {
                return x[valore].InnerText;
            }
            catch { }
            return "";
        }

        private static bool GetBooleanOrFalseValue(XmlNode x, String valore)
        {
            if (x == null || x[valore] == null) return false;
            try
            {
                // Only "1" or "true" in any letter case count as true, so values like "yes" or
                // "on" give false.
                if (x[valore].InnerText == "1" || x[valore].InnerText.ToLower() == "true") return true;
            }
            catch { }
            return false;
        }


        // legge impostazioni dal file xml, effettua prima una scansione 
        // per identificare la sezione specificata.
        public bool ReadXML(string filename, string xml_section)
        {
            if (!File.Exists(filename))
            {
                GlobalQDB.qlog_err.WriteLine("File di configurazione inseistente: " + filename);
                return false;
            }

            XmlDocument xml_doc = null;
            try
            {
                xml_doc = new XmlDocument();
                xml_doc.Load(filename);

                // Takes the root element, whatever declaration or comments come before it.
                XmlNode x = xml_doc.DocumentElement;

                // The section must sit under a QDB3 child of the root element, as in root, QDB3,
                // Default. A missing QDB3 throws a null reference that the outer catch logs. A
                // missing section instead leaves x null, so every read below gives empty or false
                // and the method still returns true.
                x = x["QDB3"][xml_section];

                String sDriver = GetStringOrEmpyValue(x, "driver");
                if (sDriver != "")
                {
                    try
                    {
                        // The name is matched without regard to case, so "mysql5" selects
                        // QDB.DRIVERS.MYSQL5.
                        default_driver = (QDB.DRIVERS)Enum.Parse(typeof(QDB.DRIVERS), sDriver, true);
                    }
                    catch (Exception ex)
                    {
                        GlobalQDB.qlog_err.WriteLine("Driver non trovato nel file xml: " + ex.Message);
                    }
                }

                // leggi i parametri
                ip = GetStringOrEmpyValue(x, "host");
                nomedb = GetStringOrEmpyValue(x, "dbname");
                m_username = GetStringOrEmpyValue(x, "username");
                m_password = GetStringOrEmpyValue(x, "password");
                compress = GetBooleanOrFalseValue(x, "compressione");
                force_debug = GetBooleanOrFalseValue(x, "force_debug");
                // An absent c_string element sets the field to empty, which makes ConnectionString
                // build the string from the values read above.
                c_string = GetStringOrEmpyValue(x, "c_string");

            }
            catch (Exception ex)
            {
                GlobalQDB.qlog_err.WriteLine("Errore apertura file impostazioni GlobalQDB3: " + ex.Message);
                return false;
            }

            return true;
        }

        public QDB.DRIVERS Driver
        {
            get { return default_driver; }
            set { default_driver = value;  }
        }

        public string NomeDatabase
        {
            get { return nomedb; }
            set { nomedb = value; }
        }
        public string IpDatabase
        {
            get { return ip; }
            set { ip = value; }
        }
        public bool Compress
        {
            get { return compress; }
            set { compress = value; }
        }
        public string Username
        {
            get { return m_username; }
            set { m_username = value; }
        }
        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }

        public bool DebugMode
        {
            get { return force_debug; }
            set { force_debug = value; }
        }

        public int Verbosity
        {    
            get { return verbosity; }
            set { verbosity = value; }
        }

        public string ConnectionString
        {
            get
            {
                // A non-empty explicit string wins over every other setting; setting this property
                // to empty brings back the derived form.
                if (c_string != "") return c_string;

                String cstring = "";
                switch (default_driver)
                {
                    case QDB.DRIVERS.MYSQL5:
                        // For example, dbname shop, user u, password p and host dbhost give
                        // "Database=shop;User ID=u;Password=p;Server=dbhost", with ";
                        // compress=true" appended when Compress is set.
                        cstring = "Database=" + nomedb + ";User ID=" + m_username + ";Password=" + m_password + ";Server=" + ip;
                        if (compress) cstring = cstring + "; compress=true";
                        break;

                    case QDB.DRIVERS.SQLITE3:
                        // Here dbname is the database file path, so "data.db" gives "Data
                        // Source=data.db;Version=3;".
                        cstring = "Data Source=" + nomedb + ";Version=3;";
                        break;
                }

                // Any other driver value leaves this empty, so such a driver needs an explicit
                // ConnectionString.
                return cstring;
            }
            set
            {
                c_string = value;
            }
        }
    }

    /// <summary>
    /// Contract shared by the drivers. Every operation reports success as a bool instead of
    /// throwing, and GetLastError gives the cause of the latest failure. Connect must succeed
    /// first, because the query and transaction methods return false while no connection object
    /// exists.
    /// </summary>
    interface QAdoDriver
    {
        bool Connect(string c_string);
        bool Disconnect();
        bool SetQuery(string query, QParam qp, out DataTable dt_out);
        bool ExecuteQuery(string query, QParam qpar);

        /// <summary>
        /// Each driver gets this id in its own way, and 0 comes back when none is available.
        /// </summary>
        int GetLastInsertId();

        bool InitTransazione();
        bool CommitTransazione();
        bool RollBackTransazione();

        Exception GetLastError();
    }
}
