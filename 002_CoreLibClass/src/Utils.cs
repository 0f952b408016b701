/*
 * Converts int-keyed byte-array dictionaries to and from a '#'-separated Base64 string and to and
 * from XML block elements. It also builds small JSON fragments with escaped text, copies a
 * user-chosen logo and a deduplicated set of customer images into folders under .\xweb, and
 * extracts a zip archive while skipping entries that would resolve outside the target folder. The
 * nested classes are independent of each other: a combo box display item, a two-level hashtable, a
 * wrapper that sets, clears and tests a flag within a BITMAP_N, and a nibble packer. No state is
 * shared between the methods, and file paths are relative to the current directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CoreLib.EEProm;
using System.Xml;
using System.Security.Cryptography;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;


namespace CoreLib.Class
{
    public class Utils
    {
        #region Conversione dizionario <int,byte[]>
        /// <summary>
        /// Produces "key:Base64#key:Base64" in dictionary enumeration order, e.g. {1: [0x41]} gives
        /// "1:QQ==". A null dictionary gives an empty string. Base64 never contains '#' or ':', so
        /// DictIntByteArrayFromString can split on them. A null byte array value makes
        /// Convert.ToBase64String throw.
        /// </summary>
        public static string DictIntByteArrayToString(Dictionary<int, byte[]> data)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (data != null)
            {
                foreach (int k in data.Keys)
                {
                    if (sb.Length > 0)
                        sb.Append("#");
                    sb.Append(k + ":" + System.Convert.ToBase64String(data[k]));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reverses DictIntByteArrayToString. Items that do not split into exactly two parts are
        /// skipped, so an empty string gives an empty dictionary. A bad number, bad Base64, a
        /// duplicate key or a null input throws inside the try and clears the whole result, so the
        /// caller gets either every entry or none.
        /// </summary>
        public static Dictionary<int, byte[]> DictIntByteArrayFromString(string str)
        {
            Dictionary<int, byte[]> data = new Dictionary<int, byte[]>();

            try
            {
                foreach (string item in str.Split('#'))
                {
                    string[] block = item.Split(':');
                    if (block.Length == 2)
                        data.Add(int.Parse(block[0]), System.Convert.FromBase64String(block[1]));
                }
            }
            catch { data.Clear(); }

            return data;
        }
        /// <summary>
        /// Appends one block element per entry under elParent, with Address as "0x" plus at least
        /// four upper-case hex digits and Data as dash-separated hex bytes; e.g. address 160 with
        /// bytes {1, 255} becomes Address="0x00A0" Data="01-FF". Nothing is added for a null
        /// dictionary.
        /// </summary>
        public static void DictIntByteArrayToXml(XmlDocument xDoc, XmlElement elParent, Dictionary<int, byte[]> data)
        {
            if (data != null)
            {
                foreach (int address in data.Keys)
                {
                    XmlElement elBlock = xDoc.CreateElement("block");
                    elBlock.SetAttribute("Address", "0x" + address.ToString("X4"));
                    elBlock.SetAttribute("Data", BitConverter.ToString(data[address]));
                    elParent.AppendChild(elBlock);
                }
            }
        }

        /// <summary>
        /// Reads the format written by DictIntByteArrayToXml, so every child node of xNode must
        /// carry Address and Data attributes. Convert.ToInt32 with base 16 accepts the "0x" prefix.
        /// A repeated address makes Add throw, and nothing here catches it.
        /// </summary>
        public static Dictionary<int, byte[]> DictIntByteArrayFromXml(XmlNode xNode)
        {
            Dictionary<int, byte[]> dict = new Dictionary<int, byte[]>();

            foreach (XmlNode node in xNode.ChildNodes)
            {
                int address = Convert.ToInt32(node.Attributes["Address"].Value, 16);
                byte[] data = ByteFromBitConverterString(node.Attributes["Data"].Value);
                dict.Add(address, data);
            }

            return dict;
        }

        /// <summary>
        /// Turns "01-FF" style text from BitConverter.ToString back into bytes, one per
        /// dash-separated pair.
        /// </summary>
        private static byte[] ByteFromBitConverterString(string hexBC)
        {
            string[] values = hexBC.Split(new char[] { '-' });

            byte[] bytes = new byte[values.Length];

            for (int i = 0; i < values.Length; i++)
            {
                bytes[i] = Convert.ToByte(values[i], 16);
            }

            return bytes;
        }
        #endregion

        #region JSon related
        /// <summary>
        /// Builds a fragment such as "name": "abc" followed by a trailing space; callers join the
        /// fragments and add the braces themselves.
        /// </summary>
        public static string ToJSonString(string key, string value)
        {
            return "\"" + SafeJSonString(key) + "\": \"" + SafeJSonString(value) + "\" ";
        }

        /// <summary>
        /// The integer is written unquoted, e.g. "count": 5.
        /// </summary>
        public static string ToJSonInt(string key, int value)
        {
            return "\"" + SafeJSonString(key) + "\": " + value;
        }

        /// <summary>
        /// Quotes are escaped and brackets and braces are removed, so keys and values cannot break
        /// the hand-built JSON. Backslashes and line breaks are escaped too. A null string throws.
        /// </summary>
        public static string SafeJSonString(string str)
        {
            // Backslashes must be doubled first; if this ran later, it would also double the
            // backslashes just added for quotes and line breaks.
            return str.Replace("\\", "\\\\")
                      .Replace("\"", "\\\"")
                      .Replace("\r", "\\r")
                      .Replace("\n", "\\n")
                      .Replace("[", "")
                      .Replace("]", "")
                      .Replace("{", "")
                      .Replace("}", "");
        }
        #endregion

        #region Getione loghi e immagini
        /// <summary>
        /// Lets the user pick a PNG and copies it over .\xweb\logo_inst\logo_inst.png, relative to
        /// the current directory. Returns true only after a successful copy. Cancelling the dialog
        /// returns false, and a copy error is shown in a message box before returning false.
        /// </summary>
        public static bool SetLogoInstallatore(GestoreLingua lng)
        {
            string dirXwebLogoInst = @".\xweb\logo_inst\";
            OpenFileDialog ofdLogo = new OpenFileDialog();

            ofdLogo.Reset();
            ofdLogo.Title = lng.GetStaticTranslation("Carica logo installatore");
            ofdLogo.InitialDirectory = dirXwebLogoInst;
            ofdLogo.Filter = "PNG files (*.png)|*.png";
            ofdLogo.FilterIndex = 0;
            // RestoreDirectory puts the current directory back after the dialog, so the relative
            // destination path still points where it did before.
            ofdLogo.RestoreDirectory = true;

            if (ofdLogo.ShowDialog() == DialogResult.OK)
            {
                string selectedFile = ofdLogo.FileName;
                try
                {
                    Directory.CreateDirectory(dirXwebLogoInst);
                    File.Copy(selectedFile, dirXwebLogoInst + "logo_inst.png", true);

                    MessageBox.Show(lng.GetStaticTranslation("Logo installatore impostato con successo"),
                                    lng.GetStaticTranslation("Conferma"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message,
                                    lng.GetStaticTranslation("Errore"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds .\xweb\images\web_&lt;code&gt;\ from the .jpg files directly inside
        /// .\xweb\images\&lt;code&gt;\. Files are compared by the MD5 of their content: the first
        /// file with a given hash is copied, and each later identical file becomes a text file of
        /// the same name holding the first file's name. E.g. identical a.jpg and b.jpg, enumerated
        /// in that order, give a copy of a.jpg and a b.jpg containing "a.jpg". Returns true even
        /// when the source folder is absent, leaving an empty destination.
        /// </summary>
        public static bool CreateMailImageLink(GestoreLingua lng, int codiceCliente)
        {
            try
            {
                string dirImgCli = @".\xweb\images\" + codiceCliente + "\\";          //cartella con le immagini del cliente in xweb\images\XXXX\
                string dirImgWeb = @".\xweb\images\web_" + codiceCliente + "\\";      //cartella destinazione

                MD5 md5Gen = MD5.Create();

                Dictionary<string, string> dDoubles = new Dictionary<string, string>();

                // Deleting first removes images left from earlier runs that are no longer in the
                // source folder.
                if (Directory.Exists(dirImgWeb))
                    Directory.Delete(dirImgWeb, true);

                Directory.CreateDirectory(dirImgWeb);

                if (Directory.Exists(dirImgCli))
                {
                    string[] imgFiles = Directory.GetFiles(dirImgCli, @"*.jpg");

                    foreach (string imgFileCli in imgFiles)
                    {
                        string fName = System.IO.Path.GetFileName(imgFileCli);
                        string sMD5 = "";

                        using (Stream stream = File.Open(imgFileCli, FileMode.Open, FileAccess.Read))
                        {
                            sMD5 = BitConverter.ToString(md5Gen.ComputeHash(stream));
                        }

                        // dDoubles maps each hash to the first path seen with it.
                        if (!dDoubles.ContainsKey(sMD5))
                        {
                            dDoubles.Add(sMD5, imgFileCli);
                            File.Copy(imgFileCli, dirImgWeb + fName, true);
                        }
                        else
                        {
                            using (StreamWriter sw = new StreamWriter(dirImgWeb + fName, false))
                            {
                                sw.WriteLine(System.IO.Path.GetFileName(dDoubles[sMD5]));
                            }
                        }
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                                lng.GetStaticTranslation("Errore"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            return false;
        }
        #endregion

        #region Gestione file zarc
        /// <summary>
        /// Extracts every entry of the zip archive zarcfile into out_dir, creating out_dir if
        /// needed. Entry names are appended to out_dir by plain concatenation, so out_dir is
        /// expected to end with a separator. Returns true once all entries are read. A missing
        /// archive returns false, and so does any exception, including a file entry whose folder
        /// does not exist yet; files written before the failure stay on disk.
        /// </summary>
        public static bool DeflateZarcFile(string zarcfile, string out_dir)
        {
            try
            {
                if (File.Exists(zarcfile))
                {
                    if (!Directory.Exists(out_dir))
                        Directory.CreateDirectory(out_dir);

                    byte[] buffer = new byte[32 * 1024];
                    using (ZipInputStream file_zip = new ZipInputStream(File.OpenRead(zarcfile)))
                    {
                        for (ZipEntry theEntry = file_zip.GetNextEntry(); theEntry != null; theEntry = file_zip.GetNextEntry())
                        {
                            if (!theEntry.IsDirectory)
                            {
                                // Zip entry names use forward slashes, which are turned into
                                // Windows separators before the path is built.
                                String fileName = theEntry.Name.Replace(@"/", @"\");
                                // Entries such as "..\x.txt" resolve outside out_dir and are
                                // skipped rather than written.
                                if (!IsInsideOutDir(out_dir, out_dir + fileName))
                                    continue;
                                using (FileStream streamWriter = new FileStream(out_dir + fileName, FileMode.Create))
                                {
                                    int size = 0;
                                    // Read returns the current entry's bytes until it yields 0,
                                    // and the final zero-length write does nothing.
                                    do
                                    {
                                        size = file_zip.Read(buffer, 0, buffer.Length);
                                        streamWriter.Write(buffer, 0, size);
                                    } while (size > 0);
                                }
                            }
                            else if (IsInsideOutDir(out_dir, out_dir + theEntry.Name))
                                Directory.CreateDirectory(out_dir + theEntry.Name);
                        }

                        file_zip.Close();

                        return true;
                    }
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Resolves both paths to absolute form and accepts target only when it is strictly longer
        /// than the base and starts with it, ignoring case. E.g. with base C:\out\, the target
        /// C:\out\a.txt passes, while C:\out\..\a.txt resolves to C:\a.txt and fails. An empty path
        /// is taken as the current directory.
        /// </summary>
        private static bool IsInsideOutDir(string out_dir, string target)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(out_dir) ? "." + Path.DirectorySeparatorChar : out_dir);
            string fullTarget = Path.GetFullPath(string.IsNullOrEmpty(target) ? "." + Path.DirectorySeparatorChar : target);
            return fullTarget.Length > basePath.Length
                && fullTarget.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region Class InnerClass
        /// <summary>
        /// ToString returns valore, so a combo box shows that text while chiave carries the
        /// associated key.
        /// </summary>
        public class CmbItem { //classe usata per le combobox Key->Value
            public object chiave;
            public String valore;
            public CmbItem(object chiave, String valore)
            {
                this.chiave = chiave; this.valore = valore;
            }
            public override string ToString()
            {
                return this.valore;
            }
        }

        /// <summary>
        /// Two-level lookup in which each main key maps to its own Hashtable of sub keys.
        /// </summary>
        public class DHash
        {
            Hashtable ht_main;

            public DHash()
            {
                ht_main = new Hashtable();
            }
            /// <summary>
            /// Creates the inner table on first use of key_main. An existing sub key has its value
            /// replaced instead of throwing.
            /// </summary>
            public void Add(object key_main, object key_sub, object value)
            {
                Hashtable ht;

                if (ht_main.Contains(key_main))
                    ht = (Hashtable)ht_main[key_main];
                else
                {
                    ht = new Hashtable();
                    ht_main.Add(key_main, ht);
                }

                if (ht.Contains(key_sub))
                    ht[key_sub] = value;
                else
                    ht.Add(key_sub, value);
            }
            /// <summary>
            /// Returns null when either key is missing, which a caller cannot tell apart from a
            /// stored null value.
            /// </summary>
            public object Get(object key_main, object key_sub)
            {
                if (ht_main.Contains(key_main))
                {
                    Hashtable ht = (Hashtable)ht_main[key_main];

                    if (ht.Contains(key_sub))
                        return ht[key_sub];
                }

                return null;
            }
        }

        /// <summary>
        /// Pairs a BITMAP_N with a mask flag and a description that ToString returns. Set, UnSet
        /// and Zero work on the bitmap instance through its CopyFrom and SetZERO methods rather
        /// than by replacing the field.
        /// </summary>
        public class FlagContainer
        {
            public BITMAP_N bitmap;
            public BITMAP_N flag;
            public string descrizione;

            public FlagContainer(BITMAP_N bitmap, BITMAP_N flag, string descrizione)
            {
                this.bitmap = bitmap;
                this.flag = flag;
                this.descrizione = descrizione;
            }

            public void Set()
            {
                // The new bitmap is bitmap OR flag, stored back through CopyFrom.
                bitmap.CopyFrom(bitmap.GetOR(flag));
            }

            public void Zero()
            {
                bitmap.SetZERO();
            }

            public void UnSet()
            {
                // Clears the flag's bits by computing bitmap AND NOT flag.
                bitmap.CopyFrom(bitmap.GetAND(flag.GetNOT()));
            }

            public bool Uguale()
            {
                return bitmap == flag;
            }

            /// <summary>
            /// True when bitmap shares any set bit with flag. With no overlap, it returns false if
            /// flag has any bit set, and true only when flag is all zeros. E.g. with flag 0x04,
            /// bitmap 0x05 gives true and bitmap 0x01 gives false.
            /// </summary>
            public bool Get()
            {
                foreach (byte b in bitmap.GetAND(flag).ToByteArray())
                    if (b > 0)
                        return true;


                foreach (byte b in flag.ToByteArray())
                    if (b > 0)
                        return false;

                return true;
            }

            public override string ToString()
            {
                return descrizione;
            }
        }

        public class NIBBLE
        {
            /// <summary>
            /// Packs a into the high nibble and b into the low one, e.g. (3, 10) gives 0x3A. A
            /// value above 15 is replaced: a by 0 and b by 15.
            /// </summary>
            public static byte SetNibble(byte a, byte b)
            {
                if (a < 0 || a > 15)
                    a = 0;
                if (b < 0 || b > 15)
                    b = 15;
                return (byte)((a << 4) + b);
            }
            /// <summary>
            /// Reverses SetNibble, e.g. 0x3A gives a = 3 and b = 10.
            /// </summary>
            public static void GetNibble(byte nibble, out byte a, out byte b)
            {
                a = (byte)(nibble >> 4);
                b = (byte)(nibble & 0x0F);
            }
        }
        #endregion Class InnerClass
    }
}
