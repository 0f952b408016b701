/*
 * Starts the desktop application and prepares the shared static state that the rest of the program
 * reads through Program's fields. Main runs a fixed order: read flag files, load init.xml and
 * check the licence, apply any operator reset or synced credentials, then set up language, logs
 * and skin. It then shows a splash, locates the SQLite database, backs it up and upgrades its
 * tables from the IN definitions before opening the main form. Settings that later steps depend
 * on, such as mainXML, gestoreLog and the DefLoader instances, are assigned here before any form
 * that uses them is created.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using CalvaTix;
using Jalranex.Class;
using CoreLib.Class;
using CalvaTix.QDB3;
using Jalranex.Forms;
using System.Threading;
using System.Globalization;
using QLog = CalvaTix.QLog;


namespace Jalranex
{
    static class Program
    {
        /// <summary>
        /// All folders are relative (".\"), so they resolve against the process working directory,
        /// not necessarily the executable's folder.
        /// </summary>
        public const string CONFIG_PATH = @".\Config\";
        public const string SYNC_IN_PATH = @".\Sync\IN\";
        public const string SYNC_OUT_PATH = @".\Sync\OUT\";
        public const string IMAGES_PATH = @".\Images\";
        public const string LANGUAGE_PATH = @".\Languages\";
        public const string LOGS_PATH = @".\Logs\";
        public const string LOCAL_DB_PATH = @".\LocalDB\";
        public const string SKIN_PATH = @".\Skins\";
        public const string DEFS_IN_PATH = @".\Defs\IN\";
        public const string DEFS_OUT_PATH = @".\Defs\OUT\";
        public const string FILE_TEMPLATE_PATH = @".\FilesTemplate\";
        public const string HELP_PATH = @".\Help\";

        public const int MARGINE_DX = 30;
        public const int MARGINE_SX = 5;
        public const int MARGINE_UP = 0;
        public const int MARGINE_DW = 55;

        public static QXml mainXML = null;
        public static string CODICE_UTENTE = "000";
        public static string NOME_UTENTE = "";
        public static string PASSWORD_LOGIN = "";
        public static string VERSION = Application.ProductVersion;


        public static string PRODUCT_KEY = "YOUR_PRODUCT_KEY";

        public static GestoreLingua gestoreLingua = null;

        public static QLog gestoreLog = null;

        public static GestoreSkin gestoreSkin = null;

        public static DefLoader defIN = null;

        public static DefLoader defOUT = null;

        public static bool I_AM_ADMINISTRATOR = false;

        public static bool IS_REGISTERED = false;

        public static bool FORCE_NORLENOR_MODE = false;

        public static bool FORCE_FSOFT_MODE = false;

        public static string FORCE_NORLENOR_FNAME = "fhp.cfg"; //deve contenere la sola parola NORLENOR

        public static string FORCE_FSOFT_FNAME = "fst.cfg"; //deve contenere la sola parola FSOFT

        /// <summary>
        /// Prints the enum name of the connection event to standard output.
        /// </summary>
        public static void Onp( CoreLib.Connections.IConnectable.TipoEvento t )
        {
            System.Console.WriteLine( t.ToString() );
        }

        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main( string[] argv )
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );

            //controlla se occorre forzare la modalità NORLENOR
            if ( System.IO.File.Exists( FORCE_NORLENOR_FNAME ) )
            {
                // The flag depends only on the file's length in bytes, never on its text: 6 bytes
                // is the length of NORLENOR with no newline, so a file saved with a trailing newline
                // or a BOM is ignored.
                if ( new System.IO.FileInfo( FORCE_NORLENOR_FNAME ).Length == 6 )
                {
                    FORCE_NORLENOR_MODE = true;
                }
            }

            //controlla se occorre forzare la modalità FSOFT
            if ( System.IO.File.Exists( FORCE_FSOFT_FNAME ) )
            {
                // As with the other flag file, only the byte count is checked; the text inside is
                // never read.
                if ( new System.IO.FileInfo( FORCE_FSOFT_FNAME ).Length == 8 )
                {
                    FORCE_FSOFT_MODE = true;
                }
            }

            mainXML = new QXml( Program.CONFIG_PATH + "init.xml" );
            // IS_REGISTERED comes from the value stored under Application.licenza in init.xml,
            // checked before any logger exists.
            IS_REGISTERED = GestoreLicenza.VerificaLicenzaXUser( mainXML.GetXmlValue( "Application.licenza" ), out string dataLicenza );
            //init -->LogOut
            if ( argv != null && argv.Length > 0 && argv[0].Contains( "reset_user" ) )
            {
                mainXML.SetXmlValue( "Operatore.codice", "" );
                // The password is reset to a placeholder stored in encrypted form with
                // QSecurity.Cifra under PRODUCT_KEY, not left blank.
                mainXML.SetXmlValue( "Operatore.password", QSecurity.Cifra( "NOPASSWORD", PRODUCT_KEY ) );
                mainXML.SetXmlValue( "Operatore.nome", "" );
            }


            //controllo che non sia stata fatta una sync e che non sia in qualche modo rimasto il file user.xml in sync/in
            if ( System.IO.File.Exists( SYNC_IN_PATH + "user.xml" ) )
            {
                // A user.xml left in Sync\IN overrides the saved operator; a blank or whitespace
                // code leaves the current operator untouched.
                string codice = QXml.GetXmlValue( SYNC_IN_PATH + "user.xml", "codice" );
                string password = QXml.GetXmlValue( SYNC_IN_PATH + "user.xml", "password" );
                if ( codice.Trim() != "" )
                {
                    mainXML.SetXmlValue( "Operatore.codice", codice );
                    mainXML.SetXmlValue( "Operatore.password", password );
                }
                // The file is deleted whether or not it was applied; if deletion fails the error
                // is swallowed and the same credentials are applied again on the next start.
                try { System.IO.File.Delete( SYNC_IN_PATH + "user.xml" ); } catch { }
            }

            // Set before any later parsing on this thread, so numbers read from config and
            // database use '.' as the decimal separator regardless of the Windows locale.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;  //FIX BUG su Win7 con lingua diversa da inglese che trasformava i decimali in interi

            // Language debugging is on if the setting is "1" or a file named debug_language exists
            // in the working directory.
            var debug_language = ( mainXML.GetXmlValue( "Operatore.debug_language" ) == "1" );
            if ( File.Exists( "debug_language" ) )
            {
                debug_language = true; 
            }
            gestoreLingua = new GestoreLingua( debug_language );
            // gestoreLog is still null at this point; the real logger is attached again once the
            // log files are created below.
            gestoreLingua.GestoreLog = gestoreLog;
            gestoreLingua.LoadLanguageFile( Program.LANGUAGE_PATH + mainXML.GetXmlValue( "Operatore.language" ) );

            Application.DoEvents();

            try
            {
                if ( !Directory.Exists( Program.LOGS_PATH ) ) Directory.CreateDirectory( Program.LOGS_PATH );
                // last.log is removed before its QLog is created, so it holds only this run's
                // output; any IO error is ignored.
                if ( File.Exists( Program.LOGS_PATH + "last.log" ) ) File.Delete( Program.LOGS_PATH + "last.log" );
            }
            catch { }

            gestoreLog = new QLog( Program.LOGS_PATH + "application", QLog.LOG_ROTATE.SETTIMANALE );
            QLog last_log = new QLog( Program.LOGS_PATH + "last", QLog.LOG_ROTATE.NESSUNO, false );

            QLog qdblog = new QLog( Program.LOGS_PATH + "qdb", QLog.LOG_ROTATE.SETTIMANALE, false );
            qdblog.AddCopyLog( Console.Out );
            QLog qdblogErr = new QLog( Program.LOGS_PATH + "qdb_err", QLog.LOG_ROTATE.SETTIMANALE, false );
            qdblogErr.AddCopyLog( Console.Out );

            // Every line written to the application log is also copied to the console and to
            // last.log.
            gestoreLog.AddCopyLog( Console.Out );
            gestoreLog.AddCopyLog( last_log );
            gestoreLog.WriteSeparator();

            gestoreLog.WriteLine( "AVVIO applicazione versione " + Application.ProductVersion + " dalla directory " + Application.ExecutablePath );

            gestoreLingua.GestoreLog = gestoreLog;

            Application.DoEvents();

            string skin = mainXML.GetXmlValue( "Skin" );
            if ( skin == "" ) skin = "default";
            // FSOFT mode overrides whatever skin init.xml names.
            if ( FORCE_FSOFT_MODE ) skin = "Nova";
            gestoreSkin = new GestoreSkin( gestoreLog, Program.SKIN_PATH, skin );
            Application.DoEvents();

            FrmSplash frmSplash = new FrmSplash();
            gestoreLingua.TranslateForm( frmSplash );
            frmSplash.Show();

            // From here on, DoEvents calls between slow steps let the splash window repaint while
            // startup continues on the same thread.
            Application.DoEvents();

            if ( !Directory.Exists( LOCAL_DB_PATH ) ) Directory.CreateDirectory( LOCAL_DB_PATH );

            GlobalQDB.ReadXML( Program.CONFIG_PATH + "init.xml", "SQLite" );
            // The configured name is made relative to LocalDB, e.g. data.db becomes
            // .\LocalDB\data.db.
            GlobalQDB.NomeDatabase = LOCAL_DB_PATH + GlobalQDB.NomeDatabase;

            Application.DoEvents();

            //BACKUP DATABASE PRIMA DI AGGIORNARE CONFIGURAZIONE
            if ( File.Exists( GlobalQDB.NomeDatabase ) )
            {
                string bk_dir = Path.GetDirectoryName( GlobalQDB.NomeDatabase ).Trim();
                DayOfWeek wd = DateTime.Today.DayOfWeek;
                // One folder per weekday, e.g. on a Monday the copy goes to <db
                // folder>\Monday_backup\ and overwrites last Monday's, giving a rolling set of up
                // to seven copies.
                string path = bk_dir + "\\" + wd.ToString() + "_backup\\";

                try
                {
                    if ( !Directory.Exists( path ) ) Directory.CreateDirectory( path );

                    gestoreLog.WriteLine( "Eseguo backup database su cartella " + path );
                    // The backup runs before the table upgrade below, so the copy holds the schema
                    // as it was before this start changed it; a failed copy is logged but does not
                    // stop startup.
                    File.Copy( GlobalQDB.NomeDatabase, path + Path.GetFileName( GlobalQDB.NomeDatabase ), true );
                    gestoreLog.WriteLine( "Backup eseguito con successo" );
                }
                catch ( Exception err )
                {
                    gestoreLog.WriteLine( "ERRORE creazione backup: " + err.Message );
                }
            }


            Application.DoEvents();

            defIN = new DefLoader( Program.DEFS_IN_PATH );

            defOUT = new DefLoader( Program.DEFS_OUT_PATH );

            // Each table defined in Defs\IN is passed to CreateTableOnDB so missing tables or
            // columns are brought up to date before any form touches the database.
            foreach ( string tabella in defIN.ht_def_file.Keys )
            {
                defIN.CreateTableOnDB( tabella, false, true ); //Esegue la Upgrade delle tabelle se necessarie - Può ricevere il nome tabella oppure il path del file
            }

            Application.DoEvents();
            
            //kil drivers
            try
            {
                // The Drivers folder is deleted recursively on every start; a locked file makes
                // the delete fail silently.
                if ( Directory.Exists( @".\Drivers" ) ) Directory.Delete( @".\Drivers", true );
            }
            catch { }


            frmSplash.Close();

            Application.DoEvents();


            // Application.Run blocks until FrmMain closes, which ends the process.
            Application.Run( new FrmMain() );
        }


    }
}
