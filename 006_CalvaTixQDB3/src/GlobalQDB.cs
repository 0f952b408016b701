using System;
using System.Xml;

namespace CalvaTix.QDB3 {
	/// <summary>
	/// Questa classe mantiene i dati impostazione endpoint di default per le connessioni sui database.
	/// </summary>
	public class GlobalQDB {
		#region private members
		/// <summary>
		/// Used whenever neither the XML file nor the caller has set a driver.
		/// </summary>
		static private QDB.DRIVERS default_driver = QDB.DRIVERS.MYSQL5;
		static private String nomedb, ip, m_username, m_password;
		static private bool compress;
		#endregion
		/// <summary>
		/// Tenta di leggere le impostazioni di connessione al database da un file XML
		/// </summary>
		/// <param name="filename">Nome del file xml</param>
		/// <returns></returns>
		static public bool ReadXML(string filename) {
			return ReadXML(filename, "Default");
		}//ReadXML
		/// <summary>
		/// Returns "" for a null node, a missing child element or a failed read, so callers cannot
		/// tell absent from empty.
		/// </summary>
		private static string GetStringOrEmpyValue(XmlNode x, string valore) {
			if (x == null || x[valore] == null) {
				return "";
			}
			try {
				return x[valore].InnerText;
			} catch { }

			return "";
		}
		private static bool GetBooleanOrFalseValue(XmlNode x, string valore) {
			if (x == null || x[valore] == null)
				return false;
			try {
				// Only "1" or "true" in any case count as true; any other text, e.g. "yes", is
				// false.
				if (x[valore].InnerText == "1" || x[valore].InnerText.ToLower() == "true")
					return true;
			} catch { }
			return false;
		}

		/// <summary>
		/// Tenta di leggere le impostazioni di connessione al database da un file XML
		/// </summary>
		/// <param name="filename">Nome del file xml</param>
		///	<param name="xml_section">Nome della sezione xml da leggere. Di default è "Default"</param>
		/// <returns></returns>
		static public bool ReadXML(string filename, string xml_section) {
			if (!System.IO.File.Exists(filename)) {
				qlog.WriteLine("File di configurazione inseistente: " + filename);
				return false;
			}
			try {

				XmlDocument xd = new XmlDocument();
				// With no resolver, external entities and DTDs referenced by the file are not
				// fetched.
				xd.XmlResolver = null;
				xd.Load(filename);

				// The root element is used, whatever declaration or comments precede it.
				XmlNode xn = xd.DocumentElement;

				// A missing QDB3 element throws here and is reported by the catch below; a missing
				// section gives null, and every value then reads as empty or false.
				xn = xn["QDB3"][xml_section];

				string drv = GetStringOrEmpyValue(xn, "driver");
				if (drv != "") {
					try {
						// An unknown driver name keeps the previous default and is only logged.
						default_driver = (QDB.DRIVERS)Enum.Parse(typeof(QDB.DRIVERS), drv, true);
					} catch (Exception e) {
						qlog.WriteLine("Driver non trovato nel file xml: " + e.Message);
					}
				}
				ip = GetStringOrEmpyValue(xn, "host");
				nomedb = GetStringOrEmpyValue(xn, "dbname");
				m_username = GetStringOrEmpyValue(xn, "username");
				m_password = GetStringOrEmpyValue(xn, "password");
				compress = GetBooleanOrFalseValue(xn, "compressione");
				force_debug = GetBooleanOrFalseValue(xn, "force_debug");
				// A non-empty c_string overrides the string that ConnectionString would build from
				// the other fields.
				c_string = GetStringOrEmpyValue(xn, "c_string");
			} catch (Exception e) {
				qlog.WriteLine("Errore apertura file impostazioni GlobalQDB3: " + e.Message);
				return false;
			}
			return true;
		}
		#region private
		static private int verbosity = 3;
		static private string c_string = "";
		#endregion
		#region public
		/// <summary>
		///	Oggetto log su cui viene scritto l'output di default
		/// </summary>
		static public QLog qlog = new QLog();
		/// <summary>
		/// Oggetto log su cui vengono scritti gli errori di debug
		/// </summary>
		static public QLog qlog_err = new QLog();
		/// <summary>
		///	Driver di default per le connessioni
		/// </summary>
		static public QDB.DRIVERS Driver {
			get { return default_driver; }
			set { default_driver = value; }
		}
		static public string NomeDatabase {
			get { return nomedb; }
			set { nomedb = value; }
		}
		static public string IpDatabase {
			get { return ip; }
			set { ip = value; }
		}
		static public bool Compress {
			get { return compress; }
			set { compress = value; }
		}
		static public string Username {
			get { return m_username; }
			set { m_username = value; }
		}
		static public string Password {
			get { return m_password; }
			set { m_password = value; }
		}
		static public bool DebugMode {
			get { return force_debug; }
			set { force_debug = value; }
		}
		/// <summary>
		/// Shared with DebugMode; changes affect only QDB objects created afterwards.
		/// </summary>
		static public bool force_debug = false;
		static public int Verbosity {
			get { return verbosity; }
			set { verbosity = value; }
		}

		static public string ConnectionString {
			get {

				// An explicitly set string always wins over the fields below.
				if (c_string != "")
					return c_string;

				string cs;
				switch (default_driver) {
					case QDB.DRIVERS.MYSQL5: {

							// Example: dbname shop, user u, password p, host h gives
							// "Database=shop;User ID=u;Password=p;Server=h".
							cs = "Database=" + nomedb +
								  ";User ID=" + m_username +
								  ";Password=" + m_password +
								  ";Server=" + ip;

							if (compress)
								cs += "; compress=true";

							return cs;

						}
					// For SQLite nomedb is the file path; host and username are ignored.
					case QDB.DRIVERS.SQLITE3: {
							cs = "Data Source=" + nomedb + ";Version=3;";
							// A null password, as before ReadXML runs, is not "" and appends
							// "Password=" with no value.
							if (m_password != "") cs += "Password=" + m_password;
							return cs;
						}
					default:
						// MSSQL and ODBC have no built-in format and need an explicit
						// ConnectionString.
						return "";
				}//<--- switch
			}
			set {
				c_string = value;
			}
		}
		#endregion
	}
}
