/*
 * Defines fixed EEPROM layouts as nested classes derived from CoreLib.EEProm.GenericStruct,
 * alongside two public name constants. Each constructor creates its BITMAP8 or BITMAP16 members,
 * labels each one with a "struct.field" string, and hands them to the inherited Add in the same
 * order the fields are declared. Add is always called with an array, so single bitmaps are wrapped
 * in one-element IByteArray arrays, while the arrays from GetBitmap8Array are passed as they are.
 */
namespace Foggy.EEprom
{
    public class CustomBitmaps
    {
        public const string STRUCT_CODE_NAME = "struct_code";
        public const string STRUCT_CODE_NAME_NO_CHK = "struct_code_no_chk";

        /// <summary>
        /// Holds twelve BITMAP8 entries in total: one each for versione_h and versione_l, four for
        /// firma_eep and six for filler1.
        /// </summary>
        public class Header : CoreLib.EEProm.GenericStruct
        {
            public CoreLib.EEProm.BITMAP8 versione_h;
            public CoreLib.EEProm.BITMAP8 versione_l;
            public CoreLib.EEProm.BITMAP8[] firma_eep;
            public CoreLib.EEProm.BITMAP8[] filler1;

            public Header()
            {
                versione_h = new CoreLib.EEProm.BITMAP8("header.versione_h", "");
                versione_l = new CoreLib.EEProm.BITMAP8("header.versione_l", "");
                firma_eep = CoreLib.EEProm.BITMAP8.GetBitmap8Array("header.firma_eep", 4);
                filler1 = CoreLib.EEProm.BITMAP8.GetBitmap8Array("header.firma_eep", 6);

                
                Add(new CoreLib.EEProm.IByteArray[] {versione_h});
                Add(new CoreLib.EEProm.IByteArray[] {versione_l});
                Add(firma_eep);
                Add(filler1);
            }
        }

       
        /// <summary>
        /// Holds nine BITMAP16 members, each labelled with the "eventi_ntel." prefix and an empty
        /// second argument.
        /// </summary>
        public class Eventi_ntel : CoreLib.EEProm.GenericStruct
        {
            public CoreLib.EEProm.BITMAP16 accensione;
            public CoreLib.EEProm.BITMAP16 anomalie;
            public CoreLib.EEProm.BITMAP16 tamper;
            public CoreLib.EEProm.BITMAP16 gsm;
            public CoreLib.EEProm.BITMAP16 telegestione;
            public CoreLib.EEProm.BITMAP16 liquido;
            public CoreLib.EEProm.BITMAP16 emissione;
            public CoreLib.EEProm.BITMAP16 rete;
            public CoreLib.EEProm.BITMAP16 rtc;

            public Eventi_ntel()
            {
                accensione = new CoreLib.EEProm.BITMAP16("eventi_ntel.accensione", "");
                anomalie = new CoreLib.EEProm.BITMAP16("eventi_ntel.anomalie", "");
                tamper = new CoreLib.EEProm.BITMAP16("eventi_ntel.tamper", "");
                gsm = new CoreLib.EEProm.BITMAP16("eventi_ntel.gsm", "");
                telegestione = new CoreLib.EEProm.BITMAP16("eventi_ntel.telegestione", "");
                liquido = new CoreLib.EEProm.BITMAP16("eventi_ntel.liquido", "");
                emissione = new CoreLib.EEProm.BITMAP16("eventi_ntel.emissione", "");
                rete = new CoreLib.EEProm.BITMAP16("eventi_ntel.rete", "");
                rtc = new CoreLib.EEProm.BITMAP16("eventi_ntel.rtc", "");

                // Each member gets its own Add call, in declaration order, so inserting a new
                // member here changes the position of every member after it.
                Add(new CoreLib.EEProm.IByteArray[] { accensione });
                Add(new CoreLib.EEProm.IByteArray[] { anomalie });
                Add(new CoreLib.EEProm.IByteArray[] { tamper });
                Add(new CoreLib.EEProm.IByteArray[] { gsm });
                Add(new CoreLib.EEProm.IByteArray[] { telegestione });
                Add(new CoreLib.EEProm.IByteArray[] { liquido });
                Add(new CoreLib.EEProm.IByteArray[] { emissione });
                Add(new CoreLib.EEProm.IByteArray[] { rete });
                Add(new CoreLib.EEProm.IByteArray[] { rtc });
            }
        }

        public class Tcm : CoreLib.EEProm.GenericStruct
        {
            /// <summary>
            /// Field initializers run before the constructor body, so tasti already holds its 16
            /// entries when Add(tasti) is called.
            /// </summary>
            public CoreLib.EEProm.BITMAP8[] tasti = CoreLib.EEProm.BITMAP8.GetBitmap8Array("tcm.tasti", 16);

            public Tcm()
            {
                Add(tasti);
            }
        }

        /// <summary>
        /// Holds 26 BITMAP8 entries: 8 for num_tel, 16 for stringa_credito, then one each for
        /// parametri and filler.
        /// </summary>
        public class Creditosim : CoreLib.EEProm.GenericStruct
        {
            public CoreLib.EEProm.BITMAP8[] num_tel;
            public CoreLib.EEProm.BITMAP8[] stringa_credito;
            public CoreLib.EEProm.BITMAP8 parametri;
            public CoreLib.EEProm.BITMAP8 filler;
            

            public Creditosim()
            {
                num_tel = CoreLib.EEProm.BITMAP8.GetBitmap8Array("Creditosim.num_tel", 8);
                stringa_credito = CoreLib.EEProm.BITMAP8.GetBitmap8Array("Creditosim.stringa_credito", 16);
                parametri = new CoreLib.EEProm.BITMAP8("Creditosim.parametri", "");
                filler = new CoreLib.EEProm.BITMAP8("Creditosim.filler", "");

                // The two arrays are added before the two single bitmaps, matching the order of
                // the field declarations.
                Add(num_tel);
                Add(stringa_credito);
                Add(new CoreLib.EEProm.IByteArray[] { parametri });
                Add(new CoreLib.EEProm.IByteArray[] { filler });
            }
        }
    }
}
