/*
 * Forwards text to another TextWriter: the console by default, a writer passed in, or a file
 * opened for appending or overwriting. Every write locks on the target writer, so QLog instances
 * sharing one target don't interleave their output. When AbilitaTimeStampSuNuovaRiga is set,
 * WriteLine prefixes each line with the current local time.
 */
using System;
using System.IO;
using System.Text;

namespace CalvaTix.QDB3 {
    /// <summary>
    /// Log class.
    /// TextWriter che inoltra l'output a un altro writer (console o file).
    /// </summary>
    public class QLog : TextWriter, IDisposable {
        /// <summary>
        /// Constructor: writes to the console output.
        /// </summary>
        public QLog() : base() {
            tw_out = Console.Out;
        }//costruttore
        public QLog(TextWriter tw_out) {
            this.tw_out = tw_out;
        }
        public QLog(string filePath, bool append) {
            StreamWriter sw = new StreamWriter(filePath, append);
            // Each write reaches the file immediately instead of waiting in the buffer.
            sw.AutoFlush = true;
            tw_out = sw;
        }

        public override Encoding Encoding {
            get {
                return this.tw_out.Encoding;
            }
        } // Encoding  

        public override void WriteLine(string line) {
            // The lock is on the target writer, not on this object, so two QLog instances wrapping
            // Console.Out serialize against each other.
            lock (tw_out) {
                if (enable_timestamp_on_newline)
                    this.tw_out.WriteLine("{0}: {1}", DateTime.Now.ToString(), line);
                else this.tw_out.WriteLine(line);
            }
        }
        public override void WriteLine(string line, params object[] par) {
            lock (tw_out) {
                if (enable_timestamp_on_newline)
                    this.tw_out.WriteLine("{0}: {1}", DateTime.Now.ToString(), string.Format(line, par));
                else this.tw_out.WriteLine(line, par);
            }
        }
        public override void Write(string line) {
            lock (tw_out) {
                this.tw_out.Write(line);
            }
        }

        public override void Write(string line, params object[] par) {
            lock (tw_out) {
                this.tw_out.WriteLine(line, par);
            }
        }
        private bool enable_timestamp_on_newline;
        public bool AbilitaTimeStampSuNuovaRiga {
            get { return enable_timestamp_on_newline; }
            set { enable_timestamp_on_newline = value; }
        }
        private TextWriter tw_out;
        /// <summary>
        /// Closes the target writer, whichever one it is, including Console.Out when the
        /// parameterless constructor was used.
        /// </summary>
        void IDisposable.Dispose() {
            this.tw_out.Close();
        }//< dispose
    }
};
