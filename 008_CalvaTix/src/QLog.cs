/*
 * A TextWriter that appends each non-blank line, optionally prefixed with the current time, to a
 * file whose name gains a period suffix picked by the rotation mode, so output rolls to a new file
 * each hour, day, week, month or year. Both WriteLine overloads and WriteSeparator build the
 * target name through GetTimeStamp and pass the row to LogLine. LogLine locks the Semaforo
 * instance, echoes the row to the copy writers and appends it to the file, so logs built with one
 * shared Semaforo serialize their writes.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace CalvaTix
{
    public class QLog : TextWriter
    {
        public enum LOG_ROTATE
        {
            NONE,
            ORARIO,
            GIORNALIERO,
            MENSILE,
            ANNUALE,
            SETTIMANALE,
            NESSUNO = NONE
        }

        LOG_ROTATE tipo_log;

        QThreading.Semaforo semaforo;

        public string LOG_EXTENSION = ".log";

        string nomeFile = "";
        bool add_timestamp = true;
    
        /// <summary>
        /// TextWriters added through AddCopyLog; each gets every row before the file does, and
        /// their exceptions are swallowed.
        /// </summary>
        ArrayList lst_copy_log = new ArrayList();

        public QLog(string file_log, LOG_ROTATE tipo_log)
        {
            nomeFile = file_log;
            this.tipo_log = tipo_log;
            semaforo = new QThreading.Semaforo();
        }

        public QLog(string file_log, LOG_ROTATE tipo_log, bool addTimestamp)
        {
            nomeFile = file_log;
            this.tipo_log = tipo_log;
            add_timestamp = addTimestamp;
            semaforo = new QThreading.Semaforo();
        }
        public QLog(string file_log, LOG_ROTATE tipo_log, bool addTimestamp, QThreading.Semaforo semaforo)
        {
            nomeFile = file_log;
            this.tipo_log = tipo_log;
            add_timestamp = addTimestamp;
            this.semaforo = semaforo;
        }

        public void AddCopyLog(TextWriter txtWCpoy)
        {
            lst_copy_log.Add(txtWCpoy);
        }

        /// <summary>
        /// Metodo sincronizzato che effettua la scrittura della riga sul filename locale o di rete.
        /// Tutte le scritture vengono sincronizzate
        /// </summary>
        private bool LogLine(string fileName, string line)
        {
            lock (semaforo)
            {
                foreach (TextWriter txtW in lst_copy_log)
                {
                    try
                    {
                        txtW.WriteLine(line);
                    }
                    catch
                    {
                    }
                }
                //Scriviamo riga di log sul file x ovunque siamo
                try
                {
                    // The file is opened per row and closed straight after, so no handle is held
                    // between calls and a new period suffix takes effect on the next write. If
                    // this fails, the row goes to auto_log_err.log in the current directory and
                    // false is returned; an exception there is not caught.
                    StreamWriter sw = new StreamWriter(fileName, true);
                    sw.WriteLine(line);
                    sw.Flush();
                    sw.Close();
                    return true;
                }
                catch
                {
                    //altrimenti la scriviamo in un file di riserva
                    StreamWriter sw = new StreamWriter(".\\auto_log_err.log", true);
                    sw.WriteLine(line);
                    sw.Flush();
                    sw.Close();
                }
                return false;
            }
        }

        public override void WriteLine(string line)
        {
            // Blank or whitespace-only lines are dropped without any write; a null line throws on
            // Trim.
            if (line.Trim() != "")
            {
                string targetFileName = this.nomeFile + "." + this.GetTimeStamp();

                string rowToWrite = "";
                if (add_timestamp)
                    rowToWrite = System.String.Format("{0}: {1}", DateTime.Now.ToString(), line);
                else
                    rowToWrite = System.String.Format("{0}", line);

                LogLine(targetFileName, rowToWrite);
            }
        }

        public override void WriteLine(string line, params object[] par)
        {
            if (line.Trim() != "")
            {
                string nomeFile = this.nomeFile + "." + this.GetTimeStamp();

                string rowToWrite = "";
                if (add_timestamp)
                    rowToWrite = System.String.Format("{0}: {1}", DateTime.Now.ToString(), System.String.Format(line, par));
                else
                    rowToWrite = System.String.Format("{0}", System.String.Format(line, par));

                LogLine(nomeFile, rowToWrite);
            }
        }

        public void WriteSeparator()
        {
            string nomeFile = this.nomeFile + "." + this.GetTimeStamp();
            string rowToWrite = "-------------------------------------------";
            LogLine(nomeFile, rowToWrite);
        }


        public override System.Text.Encoding Encoding
        {
            get
            {
                return System.Text.Encoding.ASCII;
            }
        }
        /// <summary>
        /// For a log named app, GIORNALIERO gives app.yyyyMMdd.log and SETTIMANALE gives
        /// app.yyyyWnn.log with a two-digit week. NONE, and any unlisted value, strip the leading
        /// dot from the extension, giving app.log.
        /// </summary>
        private string GetTimeStamp()
        {
            switch (tipo_log)
            {
                case LOG_ROTATE.ORARIO:
                    return DateTime.Now.ToString("yyyyMMddHH") + LOG_EXTENSION;
                case LOG_ROTATE.GIORNALIERO:
                    return DateTime.Now.ToString("yyyyMMdd") + LOG_EXTENSION;
                case LOG_ROTATE.MENSILE:
                    return DateTime.Now.ToString("yyyyMM") + LOG_EXTENSION;
                case LOG_ROTATE.ANNUALE:
                    return DateTime.Now.ToString("yyyy") + LOG_EXTENSION;
                case LOG_ROTATE.SETTIMANALE:
                    // Weeks start on Monday and week 1 is the first with four days in the new
                    // year; the year part is the calendar year of today, so early January days
                    // counted as week 52 or 53 carry the new year's number.
                    return DateTime.Now.ToString("yyyy") + "W" + System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(DateTime.Now, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday).ToString("00") + LOG_EXTENSION;
                default:
                    return LOG_EXTENSION.Length > 0 ? LOG_EXTENSION.Substring(1) : LOG_EXTENSION;
            }
        }
    }
}
