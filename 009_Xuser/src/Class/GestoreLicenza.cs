/*
 * Builds and checks licence strings tied to this machine's processor. A serial or a licence is
 * five newline-separated fields: a kind tag, a format version, an application name, a timestamp
 * and a processor ID. Cifra encrypts text with TripleDES in ECB mode, keyed by the MD5 hash of the
 * passphrase, and returns Base64. Decifra reverses it and reports failure through an error flag.
 * VerificaLicenza decodes a licence through InfoLicenza and accepts it only when both the
 * application name and the stored processor ID match, and GetOraInternet reads the time from a web
 * server's Date header.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Net;
using System.Globalization;
using System.Management;

namespace Jalranex.Class
{

    internal class GestoreLicenza
    {

        
        /// <summary>
        /// Questa chiave di cifratura non deve mai essere cambiata altrimenti non saranno
        /// più leggibili le licenze precedenti
        /// </summary>
        public const string PASSKEY = "PASSKEY_PLACEHOLDER";

        /// <summary>
        /// The only encryption version Decifra accepts. Cifra takes no version and always uses the
        /// same scheme. The two version strings below are written into field 1 of serials and
        /// licences.
        /// </summary>
        public const string CRYPT_TYPE_1 = "1";
        public const string VERSIONE_SERIAL_1 = "1.0.0";
        public const string VERSIONE_LICENSE_1 = "1.0.0";

        /// <summary>
        /// Reads the ProcessorId of the first processor that WMI reports. If reading that property
        /// throws, a fixed placeholder is stored and the loop tries the next processor. If the
        /// query itself fails, a different fixed placeholder is returned, and with no processor
        /// objects the result is an empty string.
        /// </summary>
        public static string GetProcessorID()
        {
            try
            {
                string wmiClass = "Win32_Processor";
                ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from " + wmiClass);
                string cpuId = "";

                foreach (ManagementObject moReturn in mos.Get())
                {
                    try
                    {
                        cpuId = moReturn["ProcessorId"].ToString();
                        break;
                    }
                    catch
                    {
                        cpuId = "0123456789";
                    }
                }

                return cpuId;
            }
            catch
            {
                return "ABCDEFGHILMNOPQRSTUVZ";
            }
        }

        // Genera un serial in chiaro.
        // Questo serial verrà inviato ad un server che lo cifra e restituisce licenza valida per la macchina interessata
        public static string GeneraSerial(DateTime dtSerial)
        {
            // Field 3 is the DateTime turned into text with the current culture's default format,
            // so its layout depends on the machine's regional settings.
            string cpuId = GetProcessorID();

            return "SERIAL" + "\n"+
                    VERSIONE_SERIAL_1 + "\n"+
                    "XUSER" + "\n"+
                    dtSerial + "\n"+
                    cpuId;
        }
        
        public static string GeneraSerialCriptato(DateTime dtSerial)
        {
            // The encrypted form of GeneraSerial, using the fixed passphrase.
            return Cifra(GeneraSerial(dtSerial), PASSKEY);
        }

        /// <summary>
        /// Genera un codice di licenza cifrato
        /// </summary>
        public static string GeneraLicenza(string appName, string cpuId)
        {
            // The timestamp is taken from DateTime.Now, not from a parameter. cpuId goes into
            // field 4, which InfoLicenza returns as licenseCode and VerificaLicenza compares with
            // the expected processor ID.
            return Cifra(
                "LICENSE" + "\n" +
                VERSIONE_LICENSE_1 + "\n" +
                appName + "\n" +
                DateTime.Now + "\n" +
                cpuId,
                PASSKEY);
        }

        public static bool VerificaLicenzaXUser(string encrypted_license, out string dataCreazioneLicenza)
        {
            // Checks a licence against the "XUSER" name and this machine's processor ID.
            return VerificaLicenza("XUSER", GetProcessorID(), encrypted_license, out dataCreazioneLicenza);
        }




        /// <summary>
        /// Every out value is set to "" first, so they stay empty whenever the method returns
        /// false. Extra fields beyond the fifth are ignored.
        /// </summary>
        public static bool InfoLicenza(string encrypted_license,
            out string licVersion, out string appName, out string licenseCode, out string dataCreazioneLicenza)
        {
            licVersion = "";
            appName = "";
            licenseCode = "";
            dataCreazioneLicenza = "";

            //Modificabile
            string versioneCifratura = CRYPT_TYPE_1;
            string decriptato;
            bool errorDecrypt = false;

            // An empty input comes back empty with no error. It then splits into a single field
            // and fails the count check.
            decriptato = Decifra(versioneCifratura, encrypted_license, PASSKEY, out errorDecrypt);
            if (!errorDecrypt)
            {
                string[] campi = decriptato.Split('\n');

                //Il file di licenza deve contenere 5 campi
                if (campi.Length >= 5)
                {
                    if (campi[0] != "LICENSE")
                        return false;

                    licVersion              = campi[1];
                    appName                 = campi[2];
                    dataCreazioneLicenza    = campi[3];
                    licenseCode             = campi[4];

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same decoding as InfoLicenza, but it requires the SERIAL tag. Field 4 is the processor
        /// ID that GeneraSerial wrote.
        /// </summary>
        public static bool InfoSeriale(string encrypted_serial,
            out string serialVersion, out string appName, out string serialID, out string dataCreazioneSeriale)
        {
            serialVersion = "";
            appName = "";
            serialID = "";
            dataCreazioneSeriale = "";
            
            //Modificabile
            string versioneCifratura = CRYPT_TYPE_1;
            string decriptato;
            bool errorDecrypt = false;

            decriptato = Decifra(versioneCifratura, encrypted_serial, PASSKEY, out errorDecrypt);
            
            if (!errorDecrypt)
            {
                string[] campi = decriptato.Split('\n');

                //Il seriale deve contenere 5 campi
                if (campi.Length >= 5)
                {
                    if (campi[0] != "SERIAL")
                        return false;

                    serialVersion           = campi[1];
                    appName                 = campi[2];
                    dataCreazioneSeriale    = campi[3];
                    serialID                = campi[4];
                    

                    return true;
                }
            }

            return false;
        }

        public static bool VerificaLicenza(string appName, string cpuId, string encrypted_license, out string dataCreazioneLicenza)
        {
            string licVersion, appName_letta, licenseCode;

            if (InfoLicenza(encrypted_license, 
                                out licVersion, 
                                out appName_letta, 
                                out licenseCode, 
                                out dataCreazioneLicenza))
            {
                // Both comparisons are exact and case-sensitive. dataCreazioneLicenza is already
                // filled when decryption succeeds, even if the check fails.
                if (appName == appName_letta && licenseCode == cpuId)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Scarica la data e l'ora direttamente da una pagina web
        /// </summary>
        public static DateTime GetOraInternet()
        {
            string theData;

            // Make a request to a web page to get the date from
            HttpWebRequest objReq = (HttpWebRequest)HttpWebRequest.Create("https://www.google.com");
            // Network failures throw from GetResponse to the caller. This method has no fallback
            // time.
            HttpWebResponse objCache = (HttpWebResponse)objReq.GetResponse();
 
            // Store the result into a string type
            theData = objCache.Headers["date"];

            // The Date header is parsed as an RFC 1123 UTC time. AssumeUniversal without
            // AdjustToUniversal returns the value converted to local time, and a missing header
            // makes ParseExact throw.
            DateTime oraServer = DateTime.ParseExact(theData, "ddd, dd MMM yyyy HH:mm:ss 'GMT'",
                    CultureInfo.InvariantCulture.DateTimeFormat,
                    DateTimeStyles.AssumeUniversal);

            return oraServer;

        }

        //**************************************************
        // Function Cifra
        // returns an encrypted string for the given data string
        // Input:   sTextToEncrypt - string to encrypt 
        //          sKey           - security key used for TripleDES encryption 
        //
        // Returned:string encrypted with the given key and based on TripleDES 
        //**************************************************/
        static public string Cifra(string sTextToEncrypt, string sKey)
        {
            // The 16-byte MD5 hash serves as a two-key TripleDES key. The text is converted with
            // ASCII, so non-ASCII characters become '?'.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = md5.ComputeHash(System.Text.ASCIIEncoding.ASCII.GetBytes(sKey));
            des.Mode = CipherMode.ECB;

            ICryptoTransform desEncrypt = des.CreateEncryptor();
            try
            {
                byte[] encBuffer = Encoding.ASCII.GetBytes(sTextToEncrypt);
                return Convert.ToBase64String(
                        desEncrypt.TransformFinalBlock(encBuffer, 0, encBuffer.Length));
            }
            catch (Exception ex)
            {
                // On failure the exception message is returned in place of cipher text. There is
                // no separate error flag.
                return ex.Message;
            }
        }

        //**************************************************
        // Function Decifra
        // returns an decrypted string for the given data string
        // Input:   sTextToDecrypt - string to decrypt 
        //          sKey           - security key used for TripleDES encryption 
        //
        // Returned:string decrypted with the given key and based on TripleDES 
        //**************************************************/
        /// <summary>
        /// Decodificatore multilinguaggio
        /// </summary>
        static public string Decifra(string versione, string sTextToDecrypt, string sKey, out bool error)
        {
            // Callers must check error rather than the returned text. An unknown version, bad
            // Base64 or a wrong key or padding all set error to true and return a message instead.
            error = false;
            
            if (sTextToDecrypt == "")
                return sTextToDecrypt;

            if (versione == CRYPT_TYPE_1)
            {
                error = false;
                TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                des.Key = md5.ComputeHash(System.Text.ASCIIEncoding.ASCII.GetBytes(sKey));
                des.Mode = CipherMode.ECB;

                ICryptoTransform desDecrypt = des.CreateDecryptor();
                try
                {
                    byte[] encBuffer = System.Convert.FromBase64String(sTextToDecrypt);
                    return ASCIIEncoding.ASCII.GetString (
                                     desDecrypt.TransformFinalBlock(encBuffer, 0, encBuffer.Length));
                }
                catch (Exception ex)
                {
                    error = true;
                    return ex.Message;
                }
                

            }
            else
            {
                error = true;
                return "Numero versione licenza non riconosciuta: " + versione;
            }

            
        }
    }
}
