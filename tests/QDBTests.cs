/*
 * Runs one database job through QDB on SQLite, a MySQL server and ODBC. Each is configured only by
 * the init.xml section that GlobalQDB.ReadXML loads. Further tests check that bad credentials
 * leave QDB unconnected with an error. Other test classes reuse InitXml to set up SQLite.
 */
using System;
using System.IO;
using CalvaTix.QDB3;
using Xunit;

namespace Tests
{
    public class QDBTests
    {
        internal static string InitXml(string sezione, string corpo)
        {
            string f = Path.GetTempFileName();
            // Writes root/QDB3/sezione/corpo to a temp file. ReadXML is then given the same
            // section name.
            File.WriteAllText(f, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<root><QDB3><" + sezione + ">" + corpo + "</" + sezione + "></QDB3></root>");
            return f;
        }

        /// <summary>The database job every driver must do, through QDB as the program uses it.</summary>
        internal static void LavoroDatabase(QDB db)
        {
            Assert.True(db.Connesso, db.GetLastErrorString());
            // Dropped first so a table left by an earlier run does not make the CREATE fail.
            db.ExecuteQuery("DROP TABLE IF EXISTS prova");
            // Only MySQL needs AUTO_INCREMENT; SQLite fills an INTEGER PRIMARY KEY by itself.
            Assert.True(db.ExecuteQuery("CREATE TABLE prova (id INTEGER PRIMARY KEY " + (db.CurrentDriver == QDB.DRIVERS.MYSQL5 ? "AUTO_INCREMENT" : "") + ", nome VARCHAR(50), valore INTEGER)"), db.GetLastErrorString());

            QParam qp = new QParam();
            qp.Add("nome", "primo");
            qp.Add("valore", 10);
            Assert.True(db.Insert("prova", qp), db.GetLastErrorString());
            // Not checked on ODBC. On the other drivers the first row in the new table has id 1.
            if (db.CurrentDriver != QDB.DRIVERS.ODBC)
                Assert.Equal(1, db.GetLastInsertId());

            qp.Clear();
            qp.Add("valore", 20);
            Assert.True(db.Update("prova", qp, "WHERE nome='primo'"), db.GetLastErrorString());

            // The row inserted in the rolled-back transaction must be gone. So the select finds
            // only "primo", updated to 20.
            Assert.True(db.InitTransazione());
            qp.Clear();
            qp.Add("nome", "annullato");
            qp.Add("valore", 30);
            db.Insert("prova", qp);
            Assert.True(db.RollBackTransazione());

            Assert.True(db.SetQuery("SELECT nome, valore FROM prova ORDER BY id"));
            Assert.Single(db.GetDataTable().Rows);
            Assert.Equal("primo", db.GetRecordString(0, "nome"));
            Assert.Equal(20, db.GetRecordInteger(0, "valore"));

            // A query on a missing table must return false and leave an error to read.
            Assert.False(db.SetQuery("SELECT * FROM tabella_inesistente"));
            Assert.NotNull(db.GetLastError());
            db.ExecuteQuery("DROP TABLE prova");
            db.Close();
        }

        [Fact]
        public void QDB_su_SQLite_dalla_sezione_di_init_xml()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sqlite");
            Assert.True(GlobalQDB.ReadXML(InitXml("SQLite", "<driver>SQLITE3</driver><dbname>" + file + "</dbname><password></password>"), "SQLite"));
            Assert.Equal(QDB.DRIVERS.SQLITE3, GlobalQDB.Driver);
            LavoroDatabase(new QDB());
        }

        /// <summary>
        /// Stops at the opening password tag, so each case appends its own password.
        /// </summary>
        const string MariaDB = "<driver>MYSQL5</driver><host>127.0.0.1</host><dbname>jalranex</dbname><username>jalranex</username><password>";

        /// <summary>The same job on the servers .ci/services starts: only the init.xml section changes.</summary>
        [Theory]
        [InlineData("MySQL", MariaDB + "jalranex</password>")]
        [InlineData("ODBC", "<driver>ODBC</driver><c_string>Driver=SQLite3;Database=odbc.sqlite</c_string>")]
        public void QDB_su_server_dalla_sezione_di_init_xml(string sezione, string corpo)
        {
            Assert.True(GlobalQDB.ReadXML(InitXml(sezione, corpo), sezione));
            LavoroDatabase(new QDB());
        }

        [Theory]
        [InlineData("MySQL", MariaDB + "sbagliata</password>")]
        [InlineData("ODBC", "<driver>ODBC</driver><c_string>DSN=inesistente</c_string>")]
        public void QDB_non_connesso_con_errore(string sezione, string corpo)
        {
            Assert.True(GlobalQDB.ReadXML(InitXml(sezione, corpo), sezione));
            QDB db = new QDB();
            // Building QDB attempts the connection. Failure shows in Connesso and GetLastError,
            // with no exception thrown.
            Assert.False(db.Connesso);
            Assert.NotNull(db.GetLastError());
        }
    }
}
