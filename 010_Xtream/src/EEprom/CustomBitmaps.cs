/*
 * Declares the record types the Xtream image is built from, each a GenericStruct whose readonly
 * members are 8, 16, 32 or 64-bit bitmap fields, single or in arrays and matrices, registered with
 * Add in the constructor. Records used once carry fixed names, while per-slot ones use a "[n]"
 * name pattern and receive their slot index through SetArrayIndexInName after their members are
 * added. XtreamEEprom creates them and appends them to the image, so their dimensions come from
 * its DIM_ constants.
 */
using CoreLib.EEProm;

namespace Xtream.EEprom
{
    /// <summary>
    /// The Xtream records. Each struct's image is its members end to end in Add order.
    /// </summary>
    public class CustomBitmaps
    {
        /// <summary>
        /// The language byte and the four param bytes precede the 32-bit bitmaps, so inserting a
        /// field here shifts every later offset of the record.
        /// </summary>
        public class Param_gen : GenericStruct
        {
            public readonly BITMAP8 lingua = new BITMAP8("param_gen.lingua");
            public readonly BITMAP8[] param = BITMAP8.GetBitmap8Array("param_gen.param", 4);
            public readonly BITMAP32 bmp_tastiere_lcd = new BITMAP32("param_gen.bmp_tastiere_lcd");
            public readonly BITMAP32 bmp_satelliti = new BITMAP32("param_gen.bmp_satelliti");
            public readonly BITMAP32 bmp_inswcpu = new BITMAP32("param_gen.bmp_inswcpu");
            // Sirens 0-7 use bits 0-7 and sirens 8-15 bits 16-23.
            public readonly BITMAP32 bmp_sirene = new BITMAP32("param_gen.bmp_sirene");
            public readonly BITMAP32 bmp_sens_virt = new BITMAP32("param_gen.bmp_sens_virt");
            public readonly BITMAP8 bmp_kali = new BITMAP8("param_gen.bmp_kali");
            /// <summary>
            /// 64 bits, as many as DIM_SETTORI.
            /// </summary>
            public readonly BITMAP64 settori_attivi = new BITMAP64("param_gen.settori_attivi");

            public Param_gen()
            {
                Add(lingua);
                Add(param);
                Add(bmp_tastiere_lcd, bmp_satelliti, bmp_inswcpu, bmp_sirene, bmp_sens_virt, bmp_kali, settori_attivi);
            }
        }

        /// <summary>
        /// One zone slot: zona_fisica 65535 marks the slot unused.
        /// </summary>
        public class Dati_zona : GenericStruct
        {
            /// <summary>
            /// Holds the address GestoreZone.GetIndirizzoFisico builds: for a Perif device 3,
            /// terminal 5, not doubled, that is (1 &lt;&lt; 12) | (3 &lt;&lt; 6) | 4 = 4292.
            /// </summary>
            public readonly BITMAP16 zona_fisica = new BITMAP16("Dati_zona.[n].zona_fisica");
            public readonly BITMAP8 tipo = new BITMAP8("Dati_zona.[n].tipo");
            public readonly BITMAP8 attributi_hw = new BITMAP8("Dati_zona.[n].attributi_hw");
            public readonly BITMAP8 accensioni = new BITMAP8("Dati_zona.[n].accensioni");

            public Dati_zona(int array_index)
            {
                // zona_fisica comes first, then three single bytes; a slot's size is the sum of
                // these four.
                Add(zona_fisica, tipo, attributi_hw, accensioni);
                SetArrayIndexInName(array_index);
            }
        }

        public class Tastiere_lcd : GenericStruct
        {
            /// <summary>
            /// One 64-bit sector bitmap per keypad, the same width as settori_attivi.
            /// </summary>
            public readonly BITMAP64 settori = new BITMAP64("Tastiere_lcd.[n].settori");

            public Tastiere_lcd(int array_index)
            {
                Add(settori);
                SetArrayIndexInName(array_index);
            }
        }

        public class Oc : GenericStruct
        {
            public readonly BITMAP8 categoria = new BITMAP8("Oc.[n].categoria");
            public readonly BITMAP8 sottotipo = new BITMAP8("Oc.[n].sottotipo");
            public readonly BITMAP8 parametri2 = new BITMAP8("Oc.[n].parametri2");
            public readonly BITMAP8 tempo = new BITMAP8("Oc.[n].tempo");
            public readonly BITMAP64 settori = new BITMAP64("Oc.[n].settori");

            public Oc(int array_index)
            {
                // Four single bytes first, then the 64-bit sector bitmap.
                Add(categoria, sottotipo, parametri2, tempo, settori);
                SetArrayIndexInName(array_index);
            }
        }

        /// <summary>
        /// f_tcm: the function code in the high byte, the sector in the low byte.
        /// </summary>
        public class ParametriProfiloUtente : GenericStruct
        {
            public readonly BITMAP8[] opzioni = BITMAP8.GetBitmap8Array("ParametriProfiloUtente.[n].opzioni", 4);
            /// <summary>
            /// For function code 3 and sector 5 an entry holds (3 &lt;&lt; 8) | 5 = 773; the four
            /// option bytes precede these four words.
            /// </summary>
            public readonly BITMAP16[] f_tcm = BITMAP16.GetBitmap16Array("ParametriProfiloUtente.[n].f_tcm", 4);

            public ParametriProfiloUtente(int array_index)
            {
                Add(opzioni);
                Add(f_tcm);
                SetArrayIndexInName(array_index);
            }
        }

        public class ParametriUtente : GenericStruct
        {
            public readonly BITMAP8 attributi = new BITMAP8("ParametriUtente.[n].attributi");
            public readonly BITMAP64 settori = new BITMAP64("ParametriUtente.[n].settori");

            public ParametriUtente(int array_index)
            {
                Add(attributi, settori);
                SetArrayIndexInName(array_index);
            }
        }

        public class Codici_utente : GenericStruct
        {
            /// <summary>
            /// One Strutt_codice per user, DIM_UTENTI of them; their names carry the index directly
            /// instead of the [n] pattern, so no SetArrayIndexInName call follows.
            /// </summary>
            public readonly Bik3.EEprom.CustomBitmaps.Strutt_codice[] utente = new Bik3.EEprom.CustomBitmaps.Strutt_codice[XtreamEEprom.DIM_UTENTI];

            public Codici_utente()
            {
                for (int i = 0; i < utente.Length; i++)
                    utente[i] = new Bik3.EEprom.CustomBitmaps.Strutt_codice("Codici_utente.Utente.[" + i + "]", true);
                Add(utente);
            }
        }

        public class Codici_servizio : GenericStruct
        {
            public readonly Bik3.EEprom.CustomBitmaps.Strutt_codice installatore = new Bik3.EEprom.CustomBitmaps.Strutt_codice("Codici_servizio.Installatore", true);
            public readonly Bik3.EEprom.CustomBitmaps.Strutt_codice accesso = new Bik3.EEprom.CustomBitmaps.Strutt_codice("Codici_servizio.Accesso", false);
            public readonly Bik3.EEprom.CustomBitmaps.Strutt_codice programmazione = new Bik3.EEprom.CustomBitmaps.Strutt_codice("Codici_servizio.Programmazione", false);

            public Codici_servizio()
            {
                // Installer, access and programming code in this order; the boolean given to each
                // constructor is true only for the installer.
                Add(installatore, accesso, programmazione);
            }
        }

        /// <summary>
        /// The account (six hex digits) a number reports for one sector; settore 255 is no sector.
        /// </summary>
        public class Settore_account : GenericStruct
        {
            /// <summary>
            /// Three bytes hold the six hex digits, two per byte; the names have no prefix until
            /// SetPrefix receives one from the owning Ntel.
            /// </summary>
            public readonly BITMAP8[] account = BITMAP8.GetBitmap8Array("account", 3);
            public readonly BITMAP8 settore = new BITMAP8("settore");

            public Settore_account(string prefix_name)
            {
                Add(account);
                Add(settore);
                SetPrefix(prefix_name);
            }
        }

        /// <summary>
        /// One telephone number: the digits, eight sector/account pairs, interface and protocol,
        /// and the bitmap of the zones it reports.
        /// </summary>
        public class Ntel : GenericStruct
        {
            public readonly BITMAP8[] numero = BITMAP8.GetBitmap8Array("Ntel.[n].numero", 8);
            /// <summary>
            /// Eight pairs of three account bytes and one sector byte, 32 bytes in all; the entries
            /// are created in the constructor before Add, since the array starts with null entries.
            /// </summary>
            public readonly Settore_account[] settore_account = new Settore_account[8];
            public readonly BITMAP8 intf_prot = new BITMAP8("Ntel.[n].intf_prot");
            /// <summary>
            /// One bit per zone, DIM_BITMAP_ZONE = 640 / 8 = 80 bytes.
            /// </summary>
            public readonly BITMAP8[] zone = BITMAP8.GetBitmap8Array("Ntel.[n].zone", XtreamEEprom.DIM_BITMAP_ZONE);

            public Ntel(int array_index)
            {
                for (int i = 0; i < settore_account.Length; i++)
                    settore_account[i] = new Settore_account("Ntel.[n].SettoreAccount.[" + i + "]");
                // With 8 digit bytes, 32 pair bytes, one intf_prot byte and 80 zone bytes, each
                // number takes 121 bytes.
                Add(numero);
                Add(settore_account);
                Add(intf_prot);
                Add(zone);
                SetArrayIndexInName(array_index);
            }
        }

        /// <summary>
        /// One bitmap per event: bit (n % 8) of byte (n / 8) enables it for number n.
        /// </summary>
        public class Eventi_ntel : GenericStruct
        {
            /// <summary>
            /// Field initializers can call Eventi because it is static and needs no instance.
            /// </summary>
            public readonly BITMAP8[] watch_dog = Eventi("watch_dog");
            public readonly BITMAP8[] rete = Eventi("rete");
            public readonly BITMAP8[] batteria = Eventi("batteria");
            public readonly BITMAP8[] tamper = Eventi("tamper");
            public readonly BITMAP8[] antimask = Eventi("antimask");
            public readonly BITMAP8[] accensione_on = Eventi("accensione_on");
            public readonly BITMAP8[] accensione_area = Eventi("accensione_area");
            public readonly BITMAP8[] accensione_peri = Eventi("accensione_peri");
            public readonly BITMAP8[] accensione_home = Eventi("accensione_home");
            public readonly BITMAP8[] spegnimento_on = Eventi("spegnimento_on");
            public readonly BITMAP8[] spegnimento_area = Eventi("spegnimento_area");
            public readonly BITMAP8[] spegnimento_peri = Eventi("spegnimento_peri");
            public readonly BITMAP8[] spegnimento_home = Eventi("spegnimento_home");
            public readonly BITMAP8[] eventi_cx = Eventi("eventi_cx");
            public readonly BITMAP8[] eventi_gsm = Eventi("eventi_gsm");

            static BITMAP8[] Eventi(string nome)
            {
                // DIM_NTEL / 8 = 8 bytes cover the 64 numbers; number 10 is bit 2 of byte 1.
                return BITMAP8.GetBitmap8Array("Eventi_ntel." + nome, XtreamEEprom.DIM_NTEL / 8);
            }

            public Eventi_ntel()
            {
                // Fifteen events of 8 bytes each, 120 bytes, laid out in the order of these calls.
                Add(watch_dog); Add(rete); Add(batteria); Add(tamper); Add(antimask);
                Add(accensione_on); Add(accensione_area); Add(accensione_peri); Add(accensione_home);
                Add(spegnimento_on); Add(spegnimento_area); Add(spegnimento_peri); Add(spegnimento_home);
                Add(eventi_cx); Add(eventi_gsm);
            }
        }

        public class Xethernet : GenericStruct
        {
            public readonly BITMAP8 dhcp = new BITMAP8("Xethernet.dhcp");

            public Xethernet()
            {
                Add(dhcp);
            }
        }

        public class Wifi : GenericStruct
        {
            /// <summary>
            /// 32 SSID bytes, then 64 key bytes.
            /// </summary>
            public readonly BITMAP8[] ssid = BITMAP8.GetBitmap8Array("Wifi.ssid", 32);
            public readonly BITMAP8[] key = BITMAP8.GetBitmap8Array("Wifi.key", 64);

            public Wifi()
            {
                Add(ssid);
                Add(key);
            }
        }

        /// <summary>
        /// Sixteen characters per name.
        /// </summary>
        public class Stringhe_person : GenericStruct
        {
            /// <summary>
            /// DIM_ZONE zone names, DIM_OC output names and DIM_NOMI_UTENTI user names, so only 128
            /// of the 512 users have a name slot.
            /// </summary>
            public readonly BITMAP8[][] zona = BITMAP8.GetBitmap8Matrix("Stringhe_person.zona", XtreamEEprom.DIM_ZONE, 16);
            public readonly BITMAP8[][] oc = BITMAP8.GetBitmap8Matrix("Stringhe_person.oc", XtreamEEprom.DIM_OC, 16);
            public readonly BITMAP8[][] utente = BITMAP8.GetBitmap8Matrix("Stringhe_person.utente", XtreamEEprom.DIM_NOMI_UTENTI, 16);

            public Stringhe_person()
            {
                Add(zona);
                Add(oc);
                Add(utente);
            }
        }
    }
}
