/*
 * Exercises three CalvaTix helpers: dotted-path reads and writes on an XML file, a rotating log
 * that copies each line to extra writers, and a keyed string cipher that reports bad input through
 * an out flag.
 */
using System;
using System.IO;
using CalvaTix;
using Xunit;

namespace Tests
{
    public class CalvaTixTests
    {
        [Fact]
        public void QXml_legge_e_scrive_un_percorso_puntato()
        {
            // GetTempFileName creates an empty file, so the XML is written over it before QXml
            // reads it.
            string f = Path.GetTempFileName();
            File.WriteAllText(f, "<?xml version=\"1.0\"?><root><Operatore><language>IT</language></Operatore></root>");
            Assert.Equal("IT", QXml.GetXmlValue(f, "Operatore.language"));
            // "Ftp.Customer.host" has no element in the file, so a true result shows that
            // SetXmlValue creates the missing path; the instance read on the next line checks the
            // value reached the disk.
            Assert.True(QXml.SetXmlValue(f, "Ftp.Customer.host", "127.0.0.1"));
            Assert.Equal("127.0.0.1", new QXml(f).GetXmlValue("Ftp.Customer.host"));
            // A path ending on an absent element reads back as an empty string, not null.
            Assert.Equal("", QXml.GetXmlValue(f, "Operatore.manca"));
        }

        [Fact]
        public void QLog_scrive_nel_file_della_rotazione_e_nelle_copie()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var settimanale = new QLog(Path.Combine(dir, "application"), QLog.LOG_ROTATE.SETTIMANALE);
            var nessuno = new QLog(Path.Combine(dir, "last"), QLog.LOG_ROTATE.NESSUNO, false);
            var copia = new StringWriter();
            settimanale.AddCopyLog(copia);
            settimanale.AddCopyLog(nessuno);
            settimanale.WriteLine("riga {0}", 1);

            // The expected weekly name uses a first-four-day-week rule starting Monday and a
            // two-digit week, e.g. week 7 gives "application.<year>W07.log".
            int settimana = System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(DateTime.Now, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            string atteso = Path.Combine(dir, "application." + DateTime.Now.ToString("yyyy") + "W" + settimana.ToString("00") + ".log");
            Assert.Contains(": riga 1", File.ReadAllText(atteso));
            Assert.Contains("riga 1", copia.ToString());
            Assert.Contains("riga 1", File.ReadAllText(Path.Combine(dir, "last.log")));
        }

        [Fact]
        public void QSecurity_cifra_e_decifra()
        {
            string c = QSecurity.Cifra("NOPASSWORD", "chiave");
            Assert.NotEqual("NOPASSWORD", c);
            Assert.Equal("NOPASSWORD", QSecurity.Decifra(c, "chiave", out bool errore));
            Assert.False(errore);
            // Decifra reports failure through the out flag rather than by throwing; its return
            // value is ignored here.
            QSecurity.Decifra("non cifrato", "chiave", out errore);
            Assert.True(errore);
        }
    }
}
