/*
 * Decides whether a device type or a satellite type can be updated over wireless, and checks and
 * classifies a device's three-byte code.
 */
using System;
using System.Windows.Forms;
using CoreLib.EEProm;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;


namespace CoreLib.Class
{
    public class WifiUpdaterUtils
    {
        public class CodeInfo
        {
            public byte[] code = new byte[3];
            public byte numero;
            public byte numeroSat;
            public byte tipo;

            /// <summary>
            /// A code is valid only if it has exactly three bytes and is neither all 0x00 nor all
            /// 0xFF.
            /// </summary>
            public Boolean IsValidCode()
            {
                if (code == null || code.Length != 3) return false;
                if (code[0] == 0x00 && code[1] == 0x00 && code[2] == 0x00) return false;
                if (code[0] == 0xFF && code[1] == 0xFF && code[2] == 0xFF) return false;
                return true;
            }

            /// <summary>
            /// Maps tipo to a type byte for the same three type ranges that
            /// isTipoDispoUpdatableWireless accepts; any other tipo gives 0.
            /// </summary>
            public byte getType()
            {
                if ((tipo == 25)) return 0x73;
                if ((tipo >= 64) && (tipo <= 69)) return 0x64;
                if ((tipo == 208)) return 121;
                return 0;
            }
        }

        /// <summary>
        /// Only satellite type 9 qualifies.
        /// </summary>
        public static bool isTipoSatUpdatableWireless(int tipoSat)
        {
            return (tipoSat == 9);
        }

        public static bool isTipoDispoUpdatableWireless(int tipoDispo)
        {
            if ((tipoDispo == 25)) return true;
            if ((tipoDispo >= 64) && (tipoDispo <= 69)) return true;
            if ((tipoDispo == 208)) return true;
            return false;
        }
    }
}
