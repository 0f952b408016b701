/*
 * Checks CoreLib's bit-field types and helpers: BITMAP widths and bit operations, value equality
 * versus dictionary keys, text and number encodings in BITMAP8 arrays, byte layout and names of
 * Foggy structures, CRC16, dictionary serialization, and GestoreLingua translation of forms and
 * bitmap descriptions. Each value is traced through small inputs so the expected encoding can be
 * read from the assertion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoreLib.Class;
using CoreLib.EEProm;
using Foggy.EEprom;
using Xunit;

namespace Tests
{
    public class CoreLibTests
    {
        [Fact]
        public void BITMAP_taglia_alla_larghezza_e_conta_i_bit_attraverso_i_byte()
        {
            // Values are masked to the width: 0x1FF in 8 bits becomes 0xFF, 0xFF in 6 bits becomes
            // 0x3F, and -31 in 8-bit two's complement is 0xE1.
            Assert.Equal(0xFF, new BITMAP8().FromInt(0x1FF).IntValue);
            Assert.Equal(0x3F, new BITMAP_N(6) { IntValue = 0xFF }.IntValue);
            Assert.Equal(0xE1, new BITMAP8().FromSignedInt(-31).ToInt());

            BITMAP16 b = new BITMAP16();
            b.SetAt(8, true);
            Assert.Equal(256, b.IntValue);
            // Bytes are little-endian: bit 8 is the low bit of the second byte, and { 0x34, 0x12 }
            // reads as 0x1234.
            Assert.Equal(new byte[] { 0x00, 0x01 }, b.ToByteArray());
            Assert.Equal(8, b.GetMSBLocation());
            Assert.Equal(8, BITMAP16_FLAGS.BIT8("", "").GetLSBLocation());
            b.FromByteArray(new byte[] { 0x34, 0x12 }, 0);
            Assert.Equal(0x1234, b.IntValue);
            // Reading a bit beyond the width returns false rather than throwing.
            Assert.False(new BITMAP8().GetAt(8));
        }

        [Fact]
        public void BITMAP_and_or_not_restano_nella_larghezza()
        {
            BITMAP8 b = new BITMAP8().FromInt(0xC5);
            // 0xC5 & 0xF0 = 0xC0; AND with the BIT2 flag keeps 0x04; 0xC5 | 0x0A = 0xCF; NOT
            // within 8 bits gives 0x3A.
            Assert.Equal(0xC0, b.GetAND(0xF0).IntValue);
            Assert.Equal(0x04, b.GetAND(BITMAP8_FLAGS.BIT2("", "")).IntValue);
            Assert.Equal(0xCF, b.GetOR(new BITMAP8().FromInt(0x0A)).IntValue);
            Assert.Equal(0x3A, b.GetNOT().IntValue);
            Assert.Equal(0, new BITMAP8().FromInt(0xFF).GetNOT().IntValue);
            b.SetONE();
            Assert.Equal(0xFF, b.IntValue);
            // Copying from a 16-bit value keeps only its low byte 0x34.
            b.CopyFrom(new BITMAP16().FromInt(0x1234));
            Assert.Equal(0x34, b.IntValue);

            // FlagContainer binds one flag to b; after SetONE and CopyFrom b is 0x34, whose bit 1
            // is 0, so Set then UnSet leaves it unchanged.
            var flag = new Utils.FlagContainer(b, BITMAP8_FLAGS.BIT1("", ""), "");
            flag.Set();
            Assert.True(flag.Get());
            flag.UnSet();
            Assert.Equal(0x34, b.IntValue);
        }

        [Fact]
        public void BITMAP_uguale_per_valore_ma_chiave_per_riferimento()
        {
            BITMAP8 a = new BITMAP8("a").FromInt(7), b = new BITMAP8("b").FromInt(7);
            // == compares values and ignores names, yet the dictionary keeps a and b as two keys.
            Assert.True(a == b);
            Assert.True(new Utils.FlagContainer(a, b, "").Uguale());
            Assert.True(a != null);
            Assert.False(a == new BITMAP8().FromInt(6));
            var d = new Dictionary<BITMAP_N, int> { { a, 1 }, { b, 2 } };
            Assert.Equal(2, d.Count);
        }

        [Fact]
        public void Codici_di_testo_scritti_e_riletti()
        {
            BITMAP8[] s = BITMAP8.GetBitmap8Array("s", 4);
            // SetAsciiString cuts text to the array length ("Zona1" becomes "Zona") and zero-fills
            // the rest of a shorter text.
            BITMAP8.SetAsciiString(s, "Zona1");
            Assert.Equal("Zona", BITMAP8.GetAsciiString(s));
            BITMAP8.SetAsciiString(s, "Ab");
            Assert.Equal(new[] { 0x41, 0x62, 0, 0 }, s.Select(x => x.IntValue));
            Assert.Equal("", BITMAP8.GetAsciiString(s, true));

            // Digits are packed high nibble first and padded with F: "123" gives 0x12, 0x3F, then
            // 0xFF.
            BITMAP8.SetNibbleNumericString(s, "123");
            Assert.Equal(new[] { 0x12, 0x3F, 0xFF, 0xFF }, s.Select(x => x.IntValue));
            Assert.Equal("123", BITMAP8.GetNibbleNumericString(s));

            // The cross-nibble form puts the first digit in the low nibble, so "12" becomes 0x21;
            // the text is padded with F to eight digits for four bytes.
            BITMAP8.SetCrossNibbleNumericString(s, "1234".PadRight(8, 'F'));
            Assert.Equal(new[] { 0x21, 0x43, 0xFF, 0xFF }, s.Select(x => x.IntValue));
            Assert.Equal("1234", BITMAP8.GetCrossNibbleNumericString(s));

            // This variant fills the odd last nibble with F (0xF3) but leaves the remaining bytes
            // zero.
            BITMAP8.SetCrossNibbleNoPAdNumericString(s, "123");
            Assert.Equal(new[] { 0x21, 0xF3, 0x00, 0x00 }, s.Select(x => x.IntValue));
            Assert.Equal("123", BITMAP8.GetCrossNibbleNumericStringExt(s));

            BITMAP8[] account = BITMAP8.GetBitmap8Array("account", 3);
            // Hex digits A to F are accepted in either case and read back upper-case.
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(account, "00a1B2");
            Assert.Equal("00A1B2", BITMAP8.GetCrossNibbleNumericAnd_A_F_String(account));

            BITMAP8.SetIP4AddressString(s, "192.168.1.20");
            Assert.Equal("192.168.1.20", BITMAP8.GetIP4AddressString(s));
            // An incomplete address leaves the stored bytes as they were, so the previous address
            // still reads back.
            BITMAP8.SetIP4AddressString(s, "192.168.1.");
            Assert.Equal("192.168.1.20", BITMAP8.GetIP4AddressString(s));
        }

        private class Riga : GenericStruct
        {
            /// <summary>
            /// SetArrayIndexInName fills [n] and SetMatrixIndexInName fills [r] and [c], SetPrefix
            /// prepends "tabella.", and each cell keeps its own index, giving
            /// "tabella.riga.[5].[3].[4].[1]".
            /// </summary>
            public BITMAP8[] celle = BITMAP8.GetBitmap8Array("riga.[n].[r].[c]", 2);
            public Riga(int n)
            {
                Add(celle);
                SetMatrixIndexInName(3, 4);
                SetArrayIndexInName(n);
                SetPrefix("tabella");
            }
        }

        [Fact]
        public void Struct_di_Foggy_danno_i_byte_in_ordine_di_Add_con_nomi_indicizzati()
        {
            var h = new CustomBitmaps.Header();
            h.versione_h.IntValue = 1;
            h.versione_l.IntValue = 2;
            h.firma_eep[3].IntValue = 9;
            // The header serializes in Add order: version high, version low, then firma_eep, whose
            // index 3 lands at byte 5; the whole header is 12 bytes.
            byte[] img = h.ToByteArray();
            Assert.Equal(12, img.Length);
            Assert.Equal(new byte[] { 1, 2, 0, 0, 0, 9 }, img.Take(6));
            Assert.Equal(18, new CustomBitmaps.Eventi_ntel().ByteCount);
            Assert.Equal(26, new CustomBitmaps.Creditosim().ByteCount);

            var e = new CustomBitmaps.Eventi_ntel();
            // anomalie sits at offset 2, so 0x34, 0x12 read little-endian give 0x1234.
            e.FromByteArray(new byte[] { 0, 0, 0x34, 0x12 }.Concat(new byte[14]).ToArray(), 0);
            Assert.Equal(0x1234, e.anomalie.IntValue);
            Assert.Equal("tcm.tasti.[15]", new CustomBitmaps.Tcm().tasti[15].Nome);
            Assert.Equal("tabella.riga.[5].[3].[4].[1]", new Riga(5).celle[1].Nome);
        }

        [Fact]
        public void CRC16_CCITT_FALSE()
        {
            byte[] dati = System.Text.Encoding.ASCII.GetBytes("x123456789");
            // Offset 1 and length 9 skip the leading 'x', so the CRC covers "123456789" only.
            Assert.Equal(0x29B1, EEProm.CalcolaCRC16(dati, 1, 9));
        }

        [Fact]
        public void Utils_dizionario_in_stringa_e_ritorno()
        {
            var d = new Dictionary<int, byte[]> { { 16, new byte[] { 1, 2 } }, { 0x205C0, new byte[48] } };
            string s = Utils.DictIntByteArrayToString(d);
            // Each entry is key:base64, joined by '#'; bytes 1, 2 encode as "AQI=".
            Assert.Equal("16:AQI=", s.Split('#')[0]);
            var r = Utils.DictIntByteArrayFromString(s);
            Assert.Equal(d.Keys, r.Keys);
            Assert.Equal(d[0x205C0], r[0x205C0]);
            // One unparsable key empties the whole result rather than giving a partial dictionary.
            Assert.Empty(Utils.DictIntByteArrayFromString("16:AQI=#x:AA=="));
        }

        private static string FileLingua(params string[] righe)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllLines(Path.Combine(dir, "EN.lng"), righe);
            // The folder ends with a separator so callers can append the language code directly.
            return dir + Path.DirectorySeparatorChar;
        }

        [Fact]
        public void GestoreLingua_traduce_i_testi_di_un_form()
        {
            // Keys may hold "\n" escapes, which lookups match against real newlines.
            string dir = FileLingua("Salva=Save", "Cliente=Customer", "Riga uno\\nRiga due=Line one\\nLine two");
            var lingua = new GestoreLingua(false);
            Assert.True(lingua.LoadLanguageFile(dir + "EN"));
            Assert.Equal("EN", lingua.language_id);

            var form = new Form { Text = "Cliente" };
            var panel = new Panel();
            var btn = new Button { Text = "Salva" };
            var txt = new TextBox { Text = "Cliente" };
            var menu = new MenuStrip();
            var voce = new ToolStripMenuItem("Cliente");
            voce.DropDownItems.Add("Salva");
            menu.Items.Add(voce);
            panel.Controls.Add(btn);
            form.Controls.AddRange(new Control[] { panel, txt, menu });

            // The form title, the nested panel's button and the menu items are translated; TextBox
            // content is left as it was.
            lingua.TranslateForm(form);
            Assert.Equal("Customer", form.Text);
            Assert.Equal("Save", btn.Text);
            Assert.Equal("Cliente", txt.Text);
            Assert.Equal("Customer", voce.Text);
            Assert.Equal("Save", voce.DropDownItems[0].Text);
            Assert.Equal("Line one\nLine two", lingua.GetStaticTranslation("Riga uno\nRiga due"));
            Assert.Equal("Non presente", lingua.GetStaticTranslation("Non presente"));

            // In debug mode untranslated text comes back prefixed with '#', while known texts
            // translate as usual.
            var debug = new GestoreLingua(true);
            debug.LoadLanguageFile(dir + "EN");
            Assert.Equal("#Non presente", debug.GetStaticTranslation("Non presente"));
            Assert.Equal("Save", debug.GetStaticTranslation("Salva"));
        }

        [Fact]
        public void GestoreLingua_riempie_le_descrizioni_dei_bitmap()
        {
            string dir = FileLingua("Tutte=All");
            // A second file named <language>.<panel type>.lng holds bitmap descriptions;
            // LoadEEpromFile fails for a type with no such file.
            File.WriteAllLines(dir + "EN.160.lng", new[] { "L_ITALIANO=Italian", "Audio stato OC=OC status audio" });
            var lingua = new GestoreLingua(false);
            lingua.LoadLanguageFile(dir + "EN");
            Assert.False(lingua.LoadEEpromFile(999));
            Assert.True(lingua.LoadEEpromFile(160));

            BITMAP8[] flag =
            {
                new BITMAP8("L_ITALIANO", "").FromInt(1),
                BITMAP8_FLAGS.BIT2("bit_PU_ABIL_STATO_OC", "Audio stato OC"),
                new BITMAP8("", "Tutte"),
                new BITMAP8("", "Altro")
            };
            // A bitmap's name is translated when the file has it ("L_ITALIANO"); otherwise its
            // description is, and text with no entry ("Altro") stays unchanged.
            lingua.SetBitmapTranslation(flag);
            Assert.Equal(new[] { "Italian", "OC status audio", "All", "Altro" }, flag.Select(b => b.Descrizione));
        }
    }
}
