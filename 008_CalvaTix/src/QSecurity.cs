/*
 * Reads a processor ID through WMI and encrypts or decrypts ASCII text with TripleDES under a key
 * derived from a passphrase. Cifra and Decifra repeat the same key derivation and mode, so text
 * comes back only with the same passphrase, and both return the exception message when a step
 * fails.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace CalvaTix {
	/// <summary>
	/// Summary description for QSecurity.
	/// </summary>
	public class QSecurity {


        public static string GetProcessorID()
        {
            string classe = "Win32_Processor";
            ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from " + classe);
            string id = "";
            // Takes the first processor whose ProcessorId can be read; if reading throws, a fixed
            // fallback is stored and the loop tries the next one, and with no results the empty
            // string is returned.
            foreach (ManagementObject mo in mos.Get())
            {
                try
                {
                    id = mo["ProcessorId"].ToString();
                    break;
                }
                catch
                {
                    id = "0123456789";
                }

            }
            return id;
        }

        #region CIFRAR DECIFRARE

        public static string Cifra(string sTextToEncrypt, string sKey)
        {
            TripleDESCryptoServiceProvider cryptoProvider = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider hashMD5Provider = new MD5CryptoServiceProvider();


            // MD5 of the passphrase's ASCII bytes gives 16 bytes, which TripleDES takes as a
            // two-part key; ECB mode needs no IV, so nothing besides the Base64 text must be kept.
            cryptoProvider.Key = hashMD5Provider.ComputeHash(Encoding.ASCII.GetBytes(sKey));
            cryptoProvider.Mode = CipherMode.ECB;

            System.Security.Cryptography.ICryptoTransform ITransform = cryptoProvider.CreateEncryptor();
            try
            {
                // Characters outside ASCII become '?' here, so they do not survive the round trip.
                byte[] inputByteArray = System.Text.Encoding.ASCII.GetBytes(sTextToEncrypt);
                return System.Convert.ToBase64String(ITransform.TransformFinalBlock(inputByteArray, 0, inputByteArray.Length));
            }
            catch (Exception e)
            {
                // The message comes back in place of the ciphertext with no flag, unlike Decifra's
                // error output.
                return e.Message;
            }

        }

        public static string Decifra(string sTextToDecrypt, string sKey, out bool error)
        {
            error = false;
            TripleDESCryptoServiceProvider cryptoProvider = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider hashMD5Provider = new MD5CryptoServiceProvider();


            cryptoProvider.Key = hashMD5Provider.ComputeHash(Encoding.ASCII.GetBytes(sKey));
            cryptoProvider.Mode = CipherMode.ECB;

            System.Security.Cryptography.ICryptoTransform ITransform = cryptoProvider.CreateDecryptor();
            try
            {
                byte[] inputByteArray = Convert.FromBase64String(sTextToDecrypt);
                return System.Text.Encoding.ASCII.GetString(ITransform.TransformFinalBlock(inputByteArray, 0, inputByteArray.Length));
            }
            catch (Exception e)
            {
                error = true;
                return e.Message;
            }
        }

        #endregion
    }
}
