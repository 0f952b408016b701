/*
 * Describes EEPROM records as nested GenericStruct subclasses. Each record creates named BITMAP8,
 * BITMAP16 or BITMAP64 fields and registers them with Add, then gets its final names from
 * SetPrefix, SetArrayIndexInName or SetMatrixIndexInName. The readonly FLAG_ arrays are lookup
 * tables: some hold single-bit masks from the BITn helpers and some hold whole values from
 * FromInt. The _FENICE and _BELGIO arrays repeat a base table unchanged or with entries dropped,
 * while FLAG_ABIL_1_CEN extends FLAG_ABIL_1. Constructor arguments such as isV2, extra_filler,
 * enable_chk_code and new_capture_style change which members are registered, their names or their
 * order. Zona, Oc, Ntel and Utente add CopyFrom methods that copy a chosen subset of fields from
 * another instance of the same record.
 */
using CoreLib.EEProm;

namespace Bik3.EEprom
    {
    public partial class CustomBitmaps
        {
        /// <summary>
        /// Holds the same text that begins the base names Strutt_codice passes for its digits and
        /// length ("struct_code_cifre", "struct_code_lungh") when enable_chk_code is true.
        /// </summary>
        public const string STRUCT_CODE_NAME = "struct_code";
        /// <summary>
        /// Counterpart of STRUCT_CODE_NAME for the names Strutt_codice writes when enable_chk_code
        /// is false, such as "struct_code_no_chk_cifre.[0]" and "struct_code_no_chk_lungh".
        /// </summary>
        public const string STRUCT_CODE_NAME_NO_CHK = "struct_code_no_chk";
        //
        public CustomBitmaps() { }

        /// <summary>
        /// Two-byte record of major and minor whose names depend on a suffix chosen by the caller,
        /// so instances built with different suffixes end up with different names.
        /// </summary>
        public class Versione_eep : GenericStruct
            {
            public BITMAP8 major = new BITMAP8("versione_eep.major", "");
            public BITMAP8 minor = new BITMAP8("versione_eep.minor", "");
            //
            public Versione_eep(string name_suffix="")
                {
                this.Add(major);
                this.Add(minor);
                // The names given in the field initializers are overwritten here, after both
                // fields are registered. With suffix "x" they become "versione_eep_x.major" and
                // "versione_eep_x.minor". With the default empty suffix they become
                // "versione_eep_.major", keeping the underscore rather than the initializer's
                // "versione_eep.major".
                major.Nome = "versione_eep_" + name_suffix + ".major";
                minor.Nome = "versione_eep_" + name_suffix + ".minor";
                }
            }//class Versione_eep

        /// <summary>
        /// General parameter record: five bmp_ bytes, the 16-bit bmp_sens_virt, a four-entry param
        /// array and three single bytes, registered in declaration order. FLAG_LINGUA numbers its
        /// seven entries 1 to 7 through FromInt and has no zero entry, so a value of 0 matches none
        /// of them, unlike FLAG_NAZIONI whose first entry is ZERO.
        /// </summary>
        public class Param_gen : GenericStruct
            {
            //
            public readonly BITMAP8[] FLAG_LINGUA =
                {
                new BITMAP8("L_ITALIANO", "").FromInt(1),
                new BITMAP8("L_INGLESE", "").FromInt(2),
                new BITMAP8("L_FIAMMINGO", "").FromInt(3),
                new BITMAP8("L_FRANCESE", "").FromInt(4),
                new BITMAP8("L_TEDESCO", "").FromInt(5),
                new BITMAP8("L_SPAGNOLO", "").FromInt(6),
                new BITMAP8("L_GRECO", "").FromInt(7)
                };
            /// <summary>
            /// Whole values rather than bit masks: the entries run from ZERO for NAZ_GENERICA up to
            /// 8 in steps of one. They are codes, not single bits; 3, for example, has two bits
            /// set.
            /// </summary>
            public readonly BITMAP8[] FLAG_NAZIONI =
                {
                BITMAP8_FLAGS.ZERO("NAZ_GENERICA", ""),
                new BITMAP8("NAZ_ITALIA", "").FromInt(1),
                new BITMAP8("NAZ_GRAN_BRETAGNA", "").FromInt(2),
                new BITMAP8("NAZ_BELGIO", "").FromInt(3),
                new BITMAP8("NAZ_FRANCIA", "").FromInt(4),
                new BITMAP8("NAZ_GERMANIA", "").FromInt(5),
                new BITMAP8("NAZ_OLANDA", "").FromInt(6),
                new BITMAP8("NAZ_SPAGNA", "").FromInt(7),
                new BITMAP8("NAZ_GRECIA", "").FromInt(8)
                };
            //
            public readonly BITMAP8[] FLAG_PARAM_0 =
                {
                BITMAP8_FLAGS.BIT2("bit_ACC_FORZATA", ""),
                BITMAP8_FLAGS.BIT3("bit_AUTOTEST_ACC", ""),
                BITMAP8_FLAGS.BIT5("bit_PRGM_SE_ON", ""),
                BITMAP8_FLAGS.BIT7("bit_RESET_CODICI_FR", "")
                };
            /// <summary>
            /// Same masks as FLAG_PARAM_0 (bits 2, 3, 5 and 7) without bit_RESET_CODICI_FR on bit
            /// 7. In both tables bits 0, 1, 4 and 6 carry no name.
            /// </summary>
            public readonly BITMAP8[] FLAG_PARAM_0_FENICE =
                {
                BITMAP8_FLAGS.BIT2("bit_ACC_FORZATA", ""),
                BITMAP8_FLAGS.BIT3("bit_AUTOTEST_ACC", ""),
                BITMAP8_FLAGS.BIT5("bit_PRGM_SE_ON", "")
                };
            /// <summary>
            /// Names bits 0 to 2. By their numbering, FLAG_PARAM_0 to FLAG_PARAM_2 line up with the
            /// first three entries of the four-entry param array; the fourth entry has no table
            /// here.
            /// </summary>
            public readonly BITMAP8[] FLAG_PARAM_1 =
                {
                BITMAP8_FLAGS.BIT0("bit_EN50131", ""),
                BITMAP8_FLAGS.BIT1("bit_EN50131_TEL_DGT", ""),
                BITMAP8_FLAGS.BIT2("bit_ACC_CONDIZ_SPV", "")
                };
            /// <summary>
            /// Names bits 0 to 3, one per letter A to D; bits 4 to 7 are unnamed.
            /// </summary>
            public readonly BITMAP8[] FLAG_PARAM_2 =
                {
                BITMAP8_FLAGS.BIT0("bit_ABBINAMENTO_A", ""),
                BITMAP8_FLAGS.BIT1("bit_ABBINAMENTO_B", ""),
                BITMAP8_FLAGS.BIT2("bit_ABBINAMENTO_C", ""),
                BITMAP8_FLAGS.BIT3("bit_ABBINAMENTO_D", "")
                };
            //
            public BITMAP8 bmp_tastiere = new BITMAP8("param_gen.bmp_tastiere");
            public BITMAP8 bmp_satelliti = new BITMAP8("param_gen.bmp_satelliti");
            public BITMAP8 bmp_sirene = new BITMAP8("param_gen.bmp_sirene");
            public BITMAP8 bmp_inswcpu = new BITMAP8("param_gen.bmp_inswcpu");
            public BITMAP8 bmp_kali = new BITMAP8("param_gen.bmp_kali");
            /// <summary>
            /// The only 16-bit field of this record; every other member is a BITMAP8 or an array of
            /// them.
            /// </summary>
            public BITMAP16 bmp_sens_virt = new BITMAP16("param_gen.bmp_sens_virt");
            /// <summary>
            /// Four bytes created by GetBitmap8Array from the base name "param_gen.param"; the
            /// helper forms the per-entry names.
            /// </summary>
            public BITMAP8[] param = BITMAP8.GetBitmap8Array("param_gen.param", 4);
            public BITMAP8 codifica = new BITMAP8("param_gen.codifica");
            /// <summary>
            /// The identifier carries three leading underscores, but the registered name is
            /// "param_gen.lingua". Any lookup by name has to use the string, not the identifier.
            /// </summary>
            public BITMAP8 ___lingua = new BITMAP8("param_gen.lingua");
            public BITMAP8 nazione = new BITMAP8("param_gen.nazione");
            //
            public Param_gen()
                {
                //
                this.Add(bmp_tastiere);
                this.Add(bmp_satelliti);
                this.Add(bmp_sirene);
                this.Add(bmp_inswcpu);
                this.Add(bmp_kali);
                this.Add(bmp_sens_virt);
                // The whole array goes in with one Add call, keeping its four entries together
                // between bmp_sens_virt and codifica in the registration order.
                this.Add(param);
                this.Add(codifica);
                this.Add(___lingua);
                this.Add(nazione);
                }
            }//class Param_gen

        /// <summary>
        /// Three bytes registered in the order ora_primo, minuti_primo, intervallo. Their names use
        /// the prefix "par_autotest", not the class name.
        /// </summary>
        public class Autotest : GenericStruct
            {
            public BITMAP8 ora_primo = new BITMAP8("par_autotest.ora_primo");
            public BITMAP8 minuti_primo = new BITMAP8("par_autotest.minuti_primo");
            public BITMAP8 intervallo = new BITMAP8("par_autotest.intervallo");
            //
            public Autotest()
                {
                this.Add(ora_primo);
                this.Add(minuti_primo);
                this.Add(intervallo);
                }
            }//class Autotest

        /// <summary>
        /// Timing record that creates all its fields inside the constructor and then registers
        /// them, ending with one of two filler arrays.
        /// </summary>
        public class Tempi : GenericStruct
            {
            public BITMAP8 impulsi;
            public BITMAP8 latenza_mess;
            public BITMAP8 ritardo_mancanza_rete;
            public BITMAP8 avvisoManutenzione;
            public BITMAP8 tempo_sopravvivenza;
            public BITMAP8 rele_cen;
            public BITMAP8[] rele_sat;
            public BITMAP8[] sirene;
            public BITMAP8 buzzer;
            public BITMAP8 door;
            public BITMAP8 and_zone;
            public BITMAP8 sett_disbuzz_entry;
            public BITMAP8 sett_disbuzz_exit;
            public BITMAP8 [] filler;
            public BITMAP8 [] filler_v2;
            /// <summary>
            /// isV2 selects the trailing padding. Both filler arrays are always created, but filler
            /// (5 entries) is registered when isV2 is false and filler_v2 (3 entries) when it is
            /// true. The fixed part counts 27 BITMAP8 members: six single bytes, two arrays of 8,
            /// then five single bytes. So the record totals 32 without isV2 and 30 with it.
            /// </summary>
            public Tempi(bool isV2=false)
                {
                impulsi = new BITMAP8("tempi.impulsi");
                latenza_mess = new BITMAP8("tempi.latenza_mess");
                ritardo_mancanza_rete = new BITMAP8("tempi.ritardo_mancanza_rete");
                avvisoManutenzione = new BITMAP8("tempi.avvisoManutenzione");
                tempo_sopravvivenza = new BITMAP8("tempi.tempo_sopravvivenza");
                rele_cen = new BITMAP8("tempi.rele_cen");
                rele_sat = BITMAP8.GetBitmap8Array("tempi.rele_sat", 8);
                sirene = BITMAP8.GetBitmap8Array("tempi.sirene", 8);
                buzzer = new BITMAP8("tempi.buzzer");
                door = new BITMAP8("tempi.door");
                and_zone = new BITMAP8("tempi.and_zone");
                // The registered names differ from the identifiers: sett_disbuzz_entry is named
                // "tempi.sett_inatt" and sett_disbuzz_exit "tempi.sett_neglig". Any lookup by name
                // has to use these strings.
                sett_disbuzz_entry = new BITMAP8("tempi.sett_inatt");
                sett_disbuzz_exit = new BITMAP8("tempi.sett_neglig");
                filler = BITMAP8.GetBitmap8Array("tempi.filler", 5);
                filler_v2 = BITMAP8.GetBitmap8Array("tempi.filler_v2", 3);
                //

                this.Add(impulsi);
                this.Add(latenza_mess);
                this.Add(ritardo_mancanza_rete);
                this.Add(avvisoManutenzione);
                this.Add(tempo_sopravvivenza);
                this.Add(rele_cen);
                this.Add(rele_sat);
                this.Add(sirene);
                this.Add(buzzer);
                this.Add(door);
                this.Add(and_zone);
                this.Add(sett_disbuzz_entry);
                this.Add(sett_disbuzz_exit);
                // No member is added after the filler, so the choice changes only the tail of the
                // record. The filler array that is not registered stays reachable through its
                // field.
                if(!isV2)
                    this.Add(filler);
                else this.Add(filler_v2);
                }
            }//class Tempi

        /// <summary>
        /// Sixteen BITMAP8 fields registered in declaration order: three triples of uscita, entrata
        /// and entr_sec numbered 1 to 3, then preall1 to preall4, then impulsi, and_zone and a
        /// closing filler byte. Tempi also has fields named impulsi and and_zone, but these are
        /// separate objects with "tempi_zone." names.
        /// </summary>
        public class Tempi_zone : GenericStruct
            {
            public BITMAP8 uscita1 = new BITMAP8("tempi_zone.uscita1");
            public BITMAP8 entrata1 = new BITMAP8("tempi_zone.entrata1");
            public BITMAP8 entr_sec1 = new BITMAP8("tempi_zone.entr_sec1");
            public BITMAP8 uscita2 = new BITMAP8("tempi_zone.uscita2");
            public BITMAP8 entrata2 = new BITMAP8("tempi_zone.entrata2");
            public BITMAP8 entr_sec2 = new BITMAP8("tempi_zone.entr_sec2");
            public BITMAP8 uscita3 = new BITMAP8("tempi_zone.uscita3");
            public BITMAP8 entrata3 = new BITMAP8("tempi_zone.entrata3");
            public BITMAP8 entr_sec3 = new BITMAP8("tempi_zone.entr_sec3");
            public BITMAP8 preall1 = new BITMAP8("tempi_zone.preall1");
            public BITMAP8 preall2 = new BITMAP8("tempi_zone.preall2");
            public BITMAP8 preall3 = new BITMAP8("tempi_zone.preall3");
            public BITMAP8 preall4 = new BITMAP8("tempi_zone.preall4");
            public BITMAP8 impulsi = new BITMAP8("tempi_zone.impulsi");
            public BITMAP8 and_zone = new BITMAP8("tempi_zone.and_zone");
            public BITMAP8 filler = new BITMAP8("tempi_zone.filler");

            /// <summary>
            /// The Add calls follow the declaration order exactly. A new field inserted into one
            /// list belongs at the same point in the other.
            /// </summary>
            public Tempi_zone()
                {
                //
                this.Add(uscita1);
                this.Add(entrata1);
                this.Add(entr_sec1);
                this.Add(uscita2);
                this.Add(entrata2);
                this.Add(entr_sec2);
                this.Add(uscita3);
                this.Add(entrata3);
                this.Add(entr_sec3);
                this.Add(preall1);
                this.Add(preall2);
                this.Add(preall3);
                this.Add(preall4);
                this.Add(impulsi);
                this.Add(and_zone);
                this.Add(filler);
                }
            }//class Tempi_zone

        /// <summary>
        /// Tamper parameters: a param byte whose bits 0 to 3 are named by FLAG_PARAM, followed by
        /// the rele_sat and sirene bytes. Bits 4 to 7 have no entry in the table.
        /// </summary>
        public class Param_tamper : GenericStruct
            {
            public readonly BITMAP8[] FLAG_PARAM =
                {
                BITMAP8_FLAGS.BIT0("bit_PARAM_RELE_CEN", ""),
                BITMAP8_FLAGS.BIT1("bit_PARAM_MEMO_AL", ""),
                BITMAP8_FLAGS.BIT2("bit_PARAM_MEMO_RES", ""),
                BITMAP8_FLAGS.BIT3("bit_PARAM_BUZZER", "")
                };
            public BITMAP8 param = new BITMAP8("param_tamper.param");
            public BITMAP8 rele_sat = new BITMAP8("param_tamper.rele_sat");
            public BITMAP8 sirene = new BITMAP8("param_tamper.sirene");
            public Param_tamper()
                {
                this.Add(param);
                this.Add(rele_sat);
                this.Add(sirene);
                }
            }//class Param_tamper

        /// <summary>
        /// Same first three fields as Param_tamper under "param_fire." names, plus a fourth byte,
        /// i_sensori. This class declares no flag table for its param byte.
        /// </summary>
        public class Param_fire : GenericStruct
            {
            public BITMAP8 param = new BITMAP8("param_fire.param");
            public BITMAP8 rele_sat = new BITMAP8("param_fire.rele_sat");
            public BITMAP8 sirene = new BITMAP8("param_fire.sirene");
            public BITMAP8 i_sensori = new BITMAP8("param_fire.i_sensori");
            public Param_fire()
                {
                this.Add(param);
                this.Add(rele_sat);
                this.Add(sirene);
                this.Add(i_sensori);
                }
            }//class Param_fire

        /// <summary>
        /// A third record with the param, rele_sat, sirene layout of Param_tamper, named under
        /// "antimask." and without a flag table.
        /// </summary>
        public class Antimask : GenericStruct
            {
            public BITMAP8 param = new BITMAP8("antimask.param");
            public BITMAP8 rele_sat = new BITMAP8("antimask.rele_sat");
            public BITMAP8 sirene = new BITMAP8("antimask.sirene");
            public Antimask()
                {
                this.Add(param);
                this.Add(rele_sat);
                this.Add(sirene);
                }
            }//class Antimask

        public class Scenari : GenericStruct
            {
            /// <summary>
            /// Scenario operation codes given as whole values and listed out of numeric order (0x14
            /// follows 0x1B, 0x21 precedes 0x20), so an entry's array index is not its code. Each
            /// _T0 variant is its base code plus 0x08: 0x10 becomes 0x18 and 0x13 becomes 0x1B.
            /// </summary>
            public readonly BITMAP8[] FLAG_OP = new BITMAP8[]
                {
                new BITMAP8("SCEN_OP_NONE", "").FromInt(0x00),
                new BITMAP8("SCEN_OP_ACCENS_ON", "").FromInt(0x10),
                new BITMAP8("SCEN_OP_ACCENS_HO", "").FromInt(0x11),
                new BITMAP8("SCEN_OP_ACCENS_AR", "").FromInt(0x12),
                new BITMAP8("SCEN_OP_ACCENS_PE", "").FromInt(0x13),
                new BITMAP8("SCEN_OP_ACCENS_ON_T0", "").FromInt(0x18),
                new BITMAP8("SCEN_OP_ACCENS_HO_T0", "").FromInt(0x19),
                new BITMAP8("SCEN_OP_ACCENS_AR_T0", "").FromInt(0x1A),
                new BITMAP8("SCEN_OP_ACCENS_PE_T0", "").FromInt(0x1B),
                new BITMAP8("SCEN_OP_SPEGN", "").FromInt(0x14),
                new BITMAP8("SCEN_OP_OC_ATT", "").FromInt(0x21),
                new BITMAP8("SCEN_OP_OC_DIS", "").FromInt(0x20),
                new BITMAP8("SCEN_OP_ESCLUS", "").FromInt(0x31),
                new BITMAP8("SCEN_OP_REINCL", "").FromInt(0x30)
                };
            /// <summary>
            /// FLAG_OP without the two _PE codes, 0x13 and 0x1B; the remaining twelve keep their
            /// values.
            /// </summary>
            public readonly BITMAP8[] FLAG_OP_FENICE =
                {
                new BITMAP8("SCEN_OP_NONE", "").FromInt(0x00),
                new BITMAP8("SCEN_OP_ACCENS_ON", "").FromInt(0x10),
                new BITMAP8("SCEN_OP_ACCENS_HO", "").FromInt(0x11),
                new BITMAP8("SCEN_OP_ACCENS_AR", "").FromInt(0x12),
                new BITMAP8("SCEN_OP_ACCENS_ON_T0", "").FromInt(0x18),
                new BITMAP8("SCEN_OP_ACCENS_HO_T0", "").FromInt(0x19),
                new BITMAP8("SCEN_OP_ACCENS_AR_T0", "").FromInt(0x1A),
                new BITMAP8("SCEN_OP_SPEGN", "").FromInt(0x14),
                new BITMAP8("SCEN_OP_OC_ATT", "").FromInt(0x21),
                new BITMAP8("SCEN_OP_OC_DIS", "").FromInt(0x20),
                new BITMAP8("SCEN_OP_ESCLUS", "").FromInt(0x31),
                new BITMAP8("SCEN_OP_REINCL", "").FromInt(0x30)
                };

            /// <summary>
            /// None of these codes repeats a FLAG_OP value. Besides the 0x40/0x41 and 0x50/0x51
            /// pairs there are eleven consecutive values from 0x22 to 0x2C whose name suffixes step
            /// from PC00 to PCA0 with them, so PC50 is 0x22 + 5 = 0x27.
            /// </summary>
            public readonly BITMAP8[] FLAG_OP_DOM = new BITMAP8[]
                {
                new BITMAP8("SCEN_OP_STANZA_OFF", "").FromInt(0x40),
                new BITMAP8("SCEN_OP_STANZA_ON", "").FromInt(0x41),
                new BITMAP8("SCEN_OP_DOM_TIPO_OFF", "").FromInt(0x50),
                new BITMAP8("SCEN_OP_DOM_TIPO_ON", "").FromInt(0x51),
                new BITMAP8("SCEN_OP_OC_PC00", "").FromInt(0x22),
                new BITMAP8("SCEN_OP_OC_PC10", "").FromInt(0x23),
                new BITMAP8("SCEN_OP_OC_PC20", "").FromInt(0x24),
                new BITMAP8("SCEN_OP_OC_PC30", "").FromInt(0x25),
                new BITMAP8("SCEN_OP_OC_PC40", "").FromInt(0x26),
                new BITMAP8("SCEN_OP_OC_PC50", "").FromInt(0x27),
                new BITMAP8("SCEN_OP_OC_PC60", "").FromInt(0x28),
                new BITMAP8("SCEN_OP_OC_PC70", "").FromInt(0x29),
                new BITMAP8("SCEN_OP_OC_PC80", "").FromInt(0x2A),
                new BITMAP8("SCEN_OP_OC_PC90", "").FromInt(0x2B),
                new BITMAP8("SCEN_OP_OC_PCA0", "").FromInt(0x2C)
                };
            //
            public BITMAP8 sel;
            /// <summary>
            /// sel and num are the two members of each scenario cell. The constructor creates them
            /// rather than using initializers, then registers sel before num.
            /// </summary>
            public BITMAP8 num;
            //
            public Scenari(int r, int c)
                {
                // Both names carry the [r] and [c] placeholders. SetMatrixIndexInName receives the
                // row and column only after both fields are registered.
                sel = new BITMAP8("scenari.[r].[c].sel");
                num = new BITMAP8("scenari.[r].[c].num");
                this.Add(sel);
                this.Add(num);
                this.SetMatrixIndexInName(r, c);
                }
            }//class Scenari

        /// <summary>
        /// Zone record of eleven members, from zona_fisica to the four-entry oc array, all named
        /// from a "zona.[n]." template. The index given to the constructor goes to
        /// SetArrayIndexInName. The value and bit tables above it share their names with the tipo,
        /// conn and attributi_hw fields.
        /// </summary>
        public class Zona : GenericStruct
            {
            /// <summary>
            /// Names bits 0 to 5. Bits 3 and 4 (bit_SWALARM and bit_SWAL_TAPP) are the two bits
            /// combined in FLAG_PARAMETRO_SWALLAM.
            /// </summary>
            public readonly BITMAP8[] FLAG_ATTRIBUTI_HW =
                {
                BITMAP8_FLAGS.BIT0("bit_DOPPIO_BIL", ""),
                BITMAP8_FLAGS.BIT1("bit_TEST", ""),
                BITMAP8_FLAGS.BIT2("bit_DISAB_SPV", ""),
                BITMAP8_FLAGS.BIT3("bit_SWALARM", ""),
                BITMAP8_FLAGS.BIT4("bit_SWAL_TAPP", ""),
                BITMAP8_FLAGS.BIT5("bit_DISAB_DSQ", "")
                };
            /// <summary>
            /// Values built from the two bits above rather than single masks: 0x00 has neither,
            /// 0x08 is bit 3 alone, and 0x18 is 0x08 | 0x10, bits 3 and 4 together. The value 0x10
            /// alone has no entry.
            /// </summary>
            public readonly BITMAP8[] FLAG_PARAMETRO_SWALLAM =
                {
                new BITMAP8("SW_NON_ATTIVO", "").FromInt(0x00),
                new BITMAP8("SW_INERZIALE", "").FromInt(0x08),
                new BITMAP8("SW_TAPPARELLA", "").FromInt(0x18)
                };

            /// <summary>
            /// 16-bit masks: bits 0 to 6 in the low byte and bits 8 to 10 in the high byte, with
            /// bit 7 unnamed.
            /// </summary>
            public readonly BITMAP16[] FLAG_OPZIONI =
                {
                BITMAP16_FLAGS.BIT0("bit_RELE_CENTRALE", ""),
                BITMAP16_FLAGS.BIT1("bit_MEMO_AL", ""),
                BITMAP16_FLAGS.BIT2("bit_MEMO_RES", ""),
                BITMAP16_FLAGS.BIT3("bit_BUZZER", ""),
                BITMAP16_FLAGS.BIT4("bit_CHIME", ""),
                BITMAP16_FLAGS.BIT5("bit_DOOR", ""),
                BITMAP16_FLAGS.BIT6("bit_ZONA_OR", ""),
                BITMAP16_FLAGS.BIT8("bit_A600P_VALLARME", ""),
                BITMAP16_FLAGS.BIT9("bit_A600P_VSTATOZN", ""),
                BITMAP16_FLAGS.BIT10("bit_ZN_SCENARIO_OC4", "")
                };
            /// <summary>
            /// Drops bit_ZONA_OR (bit 6) and bit_ZN_SCENARIO_OC4 (bit 10) from FLAG_OPZIONI and
            /// keeps the other eight masks.
            /// </summary>
            public readonly BITMAP16[] FLAG_OPZIONI_FENICE =
                {
                BITMAP16_FLAGS.BIT0("bit_RELE_CENTRALE", ""),
                BITMAP16_FLAGS.BIT1("bit_MEMO_AL", ""),
                BITMAP16_FLAGS.BIT2("bit_MEMO_RES", ""),
                BITMAP16_FLAGS.BIT3("bit_BUZZER", ""),
                BITMAP16_FLAGS.BIT4("bit_CHIME", ""),
                BITMAP16_FLAGS.BIT5("bit_DOOR", ""),
                BITMAP16_FLAGS.BIT8("bit_A600P_VALLARME", ""),
                BITMAP16_FLAGS.BIT9("bit_A600P_VSTATOZN", "")
                };
            /// <summary>
            /// Keeps only two of the FLAG_OPZIONI masks, bit 0 and bit 5.
            /// </summary>
            public readonly BITMAP16[] FLAG_OPZIONI_BELGIO =
                {
                BITMAP16_FLAGS.BIT0("bit_RELE_CENTRALE", ""),
                BITMAP16_FLAGS.BIT5("bit_DOOR", "")
                };

            /// <summary>
            /// Eight consecutive codes, 0 to 7, so index and value match. ZC_BIL_1R is built with
            /// FromInt(0) rather than with ZERO as in FLAG_TIPO.
            /// </summary>
            public readonly BITMAP8[] FLAG_CONN =
                {
                new BITMAP8("ZC_BIL_1R", "").FromInt(0),
                new BITMAP8("ZC_BIL_2R", "").FromInt(1),
                new BITMAP8("ZC_NC", "").FromInt(2),
                new BITMAP8("ZC_NA", "").FromInt(3),
                new BITMAP8("ZC_INER_VIBR", "").FromInt(4),
                new BITMAP8("ZC_INER_TAPP", "").FromInt(5),
                new BITMAP8("ZC_INER_V_NC", "").FromInt(6),
                new BITMAP8("ZC_INER_T_NC", "").FromInt(7)
                };
            /// <summary>
            /// Sparse codes from 0 to 49, listed in ascending order. From the fourth entry on,
            /// index and value differ: TEMPORIZZATA sits at index 3 with value 5. A tipo byte such
            /// as 3 or 40 matches no entry.
            /// </summary>
            public readonly BITMAP8[] FLAG_TIPO =
                {
                BITMAP8_FLAGS.ZERO("NON_USATA", ""),
                new BITMAP8("ISTANTANEA", "").FromInt(1),
                new BITMAP8("ISTANTANEA_INT", "").FromInt(2),
                new BITMAP8("TEMPORIZZATA", "").FromInt(5),
                new BITMAP8("ISTANT_BLOCCO", "").FromInt(8),
                new BITMAP8("TEMPOR_ESCL_PERM", "").FromInt(9),
                new BITMAP8("ISTANT_ESCL_PROV", "").FromInt(16),
                new BITMAP8("TEMP_BLOCCO", "").FromInt(17),
                new BITMAP8("CHIAVE_ON", "").FromInt(20),
                new BITMAP8("CHIAVE_HOME", "").FromInt(21),
                new BITMAP8("CHIAVE_AREA", "").FromInt(22),
                new BITMAP8("CHIAVE_PERI", "").FromInt(23),
                new BITMAP8("LINEA_24_ORE", "").FromInt(24),
                new BITMAP8("TEMP_24_ORE", "").FromInt(25),
                new BITMAP8("TAMPER_LINE", "").FromInt(28),
                new BITMAP8("FIRE_LINE", "").FromInt(29),
                new BITMAP8("L_GUASTO_P", "").FromInt(32),
                new BITMAP8("L_GUASTO_S", "").FromInt(33),
                new BITMAP8("L_MASKING", "").FromInt(34),
                new BITMAP8("L_RAPINA", "").FromInt(35),
                new BITMAP8("L_SESAM_BLDEV", "").FromInt(48),
                new BITMAP8("L_SESAM_DLOCK", "").FromInt(49)
                };
            /// <summary>
            /// FLAG_TIPO without CHIAVE_PERI (23) and the two L_SESAM codes (48 and 49).
            /// </summary>
            public readonly BITMAP8[] FLAG_TIPO_FENICE =
                {
                BITMAP8_FLAGS.ZERO("NON_USATA", ""),
                new BITMAP8("ISTANTANEA", "").FromInt(1),
                new BITMAP8("ISTANTANEA_INT", "").FromInt(2),
                new BITMAP8("TEMPORIZZATA", "").FromInt(5),
                new BITMAP8("ISTANT_BLOCCO", "").FromInt(8),
                new BITMAP8("TEMPOR_ESCL_PERM", "").FromInt(9),
                new BITMAP8("ISTANT_ESCL_PROV", "").FromInt(16),
                new BITMAP8("TEMP_BLOCCO", "").FromInt(17),
                new BITMAP8("CHIAVE_ON", "").FromInt(20),
                new BITMAP8("CHIAVE_HOME", "").FromInt(21),
                new BITMAP8("CHIAVE_AREA", "").FromInt(22),
                new BITMAP8("LINEA_24_ORE", "").FromInt(24),
                new BITMAP8("TEMP_24_ORE", "").FromInt(25),
                new BITMAP8("TAMPER_LINE", "").FromInt(28),
                new BITMAP8("FIRE_LINE", "").FromInt(29),
                new BITMAP8("L_GUASTO_P", "").FromInt(32),
                new BITMAP8("L_GUASTO_S", "").FromInt(33),
                new BITMAP8("L_MASKING", "").FromInt(34),
                new BITMAP8("L_RAPINA", "").FromInt(35)
                };
            //
            public readonly BITMAP16 zona_fisica;
            /// <summary>
            /// These fields are readonly, so the member objects are fixed once the constructor has
            /// run. CopyFrom changes their contents, not the references.
            /// </summary>
            public readonly BITMAP8 tipo;
            public readonly BITMAP8 conn;
            public readonly BITMAP8 attributi_hw;
            /// <summary>
            /// attributi is 16 bits wide, the same width as the FLAG_OPZIONI tables. attributi_hw
            /// is 8 bits, like FLAG_ATTRIBUTI_HW.
            /// </summary>
            public readonly BITMAP16 attributi;
            public readonly BITMAP8 accensioni;
            public readonly BITMAP8 num_impulsi;
            public readonly BITMAP8 codifica;
            public readonly BITMAP8 rele_sat;
            public readonly BITMAP8 sirene;
            /// <summary>
            /// Four-entry byte array; CopyFrom walks it by index.
            /// </summary>
            public readonly BITMAP8[] oc;
            //
            public Zona(int array_index)
                {
                // Every name starts from the "zona.[n]." template. The [n] is handed to
                // SetArrayIndexInName, which runs after all eleven members are registered.
                zona_fisica = new BITMAP16("zona.[n].zona_fisica");
                tipo = new BITMAP8("zona.[n].tipo");
                conn = new BITMAP8("zona.[n].conn");
                attributi_hw = new BITMAP8("zona.[n].attributi_hw");
                attributi = new BITMAP16("zona.[n].attributi");
                accensioni = new BITMAP8("zona.[n].accensioni");
                num_impulsi = new BITMAP8("zona.[n].num_impulsi");
                codifica = new BITMAP8("zona.[n].codifica");
                rele_sat = new BITMAP8("zona.[n].rele_sat");
                sirene = new BITMAP8("zona.[n].sirene");
                oc = BITMAP8.GetBitmap8Array("zona.[n].oc", 4);
                //
                Add(zona_fisica);
                Add(tipo);
                Add(conn);
                Add(attributi_hw);
                Add(attributi);
                Add(accensioni);
                Add(num_impulsi);
                Add(codifica);
                Add(rele_sat);
                Add(sirene);
                Add(oc);
                //
                SetArrayIndexInName(array_index);
                }

            /// <summary>
            /// Copies tipo, attributi_hw, num_impulsi, codifica, attributi, accensioni, rele_sat,
            /// sirene and the oc bytes from dz_src into this zone's existing member objects.
            /// zona_fisica and conn are not copied and keep their current values. A null dz_src
            /// throws NullReferenceException on the first access.
            /// </summary>
            public void CopyFrom(Zona dz_src)
                {
                // The copy order differs from the registration order (attributi after codifica),
                // but each CopyFrom call touches one member only, so the order has no effect on
                // the result.
                tipo.CopyFrom(dz_src.tipo);
                attributi_hw.CopyFrom(dz_src.attributi_hw);
                num_impulsi.CopyFrom(dz_src.num_impulsi);
                codifica.CopyFrom(dz_src.codifica);
                attributi.CopyFrom(dz_src.attributi);
                accensioni.CopyFrom(dz_src.accensioni);
                rele_sat.CopyFrom(dz_src.rele_sat);
                sirene.CopyFrom(dz_src.sirene);
                // The loop is bounded by this zone's oc.Length. Both instances get four entries
                // from the constructor, so every index exists in dz_src.
                for (int i = 0; i < oc.Length; i++) oc[i].CopyFrom(dz_src.oc[i]);
                }
            }//class Zona

        /// <summary>
        /// Output record: settori, oc_fisico, five param bytes and tempo. FLAG_OC_BYTE_0 to
        /// FLAG_OC_BYTE_4 are numbered to line up with the five param entries.
        /// </summary>
        public class Oc : GenericStruct
            {
            /// <summary>
            /// Names bits 0, 1, 2, 4, 5 and 6; bits 3 and 7 have none.
            /// </summary>
            public readonly BITMAP8[] FLAG_OC_BYTE_0 =
                {
                BITMAP8_FLAGS.BIT0("bit_OC_ZONA_ALLARME", ""),
                BITMAP8_FLAGS.BIT1("bit_OC_ZONA_STATO", ""),
                BITMAP8_FLAGS.BIT2("bit_OC_ZONA_ESCLUS", ""),
                BITMAP8_FLAGS.BIT4("bit_OC_ZONA_SBILAN", ""),
                BITMAP8_FLAGS.BIT5("bit_OC_ZONA_TAMPER", ""),
                BITMAP8_FLAGS.BIT6("bit_OC_ZONA_ANTIMASK", "")
                };
            /// <summary>
            /// Names all eight bits.
            /// </summary>
            public readonly BITMAP8[] FLAG_OC_BYTE_1 =
                {
                BITMAP8_FLAGS.BIT0("bit_OC_ALIM_MANC_RETE", ""),
                BITMAP8_FLAGS.BIT1("bit_OC_ALIM_ALIM_GUASTO", ""),
                BITMAP8_FLAGS.BIT2("bit_OC_ALIM_BATT_BASSA", ""),
                BITMAP8_FLAGS.BIT3("bit_OC_ALIM_BATT_MANC", ""),
                BITMAP8_FLAGS.BIT4("bit_OC_ALIM_BATT_GUASTA", ""),
                BITMAP8_FLAGS.BIT5("bit_OC_TELEF_MANC_LINEA", ""),
                BITMAP8_FLAGS.BIT6("bit_OC_TELEF_ATTIVO", ""),
                BITMAP8_FLAGS.BIT7("bit_OC_TELEF_RING", "")
                };
            /// <summary>
            /// Names bits 0 to 5; bits 6 and 7 have none.
            /// </summary>
            public readonly BITMAP8[] FLAG_OC_BYTE_2 =
                {
                BITMAP8_FLAGS.BIT0("bit_OC_UTENTE", ""),
                BITMAP8_FLAGS.BIT1("bit_OC_ACCESSO_UT", ""),
                BITMAP8_FLAGS.BIT2("bit_OC_FUOCO", ""),
                BITMAP8_FLAGS.BIT3("bit_OC_RESET_FUOCO", ""),
                BITMAP8_FLAGS.BIT4("bit_OC_TIMER", ""),
                BITMAP8_FLAGS.BIT5("bit_OC_AUTOTEST", "")
                };
            /// <summary>
            /// FLAG_OC_BYTE_2 without bit_OC_FUOCO and bit_OC_RESET_FUOCO, bits 2 and 3.
            /// </summary>
            public readonly BITMAP8[] FLAG_OC_BYTE_2_FENICE =
                {
                BITMAP8_FLAGS.BIT0("bit_OC_UTENTE", ""),
                BITMAP8_FLAGS.BIT1("bit_OC_ACCESSO_UT", ""),
                BITMAP8_FLAGS.BIT4("bit_OC_TIMER", ""),
                BITMAP8_FLAGS.BIT5("bit_OC_AUTOTEST", "")
                };

            /// <summary>
            /// Names all eight bits.
            /// </summary>
            public readonly BITMAP8[] FLAG_OC_BYTE_3 =
                {
                BITMAP8_FLAGS.BIT0("bit_OC_ACCENS_ON", ""),
                BITMAP8_FLAGS.BIT1("bit_OC_ACCENS_HO", ""),
                BITMAP8_FLAGS.BIT2("bit_OC_ACCENS_AR", ""),
                BITMAP8_FLAGS.BIT3("bit_OC_ACCENS_PE", ""),
                BITMAP8_FLAGS.BIT4("bit_OC_SPEGN", ""),
                BITMAP8_FLAGS.BIT5("bit_OC_ENTRY_TIME", ""),
                BITMAP8_FLAGS.BIT6("bit_OC_EXIT_TIME", ""),
                BITMAP8_FLAGS.BIT7("bit_OC_SESAM_BLDEV", "")
                };
            /// <summary>
            /// Keeps bits 0, 1, 2 and 4 of FLAG_OC_BYTE_3 and drops bits 3, 5, 6 and 7.
            /// </summary>
            public readonly BITMAP8[] FLAG_OC_BYTE_3_FENICE =
                {
                BITMAP8_FLAGS.BIT0("bit_OC_ACCENS_ON", ""),
                BITMAP8_FLAGS.BIT1("bit_OC_ACCENS_HO", ""),
                BITMAP8_FLAGS.BIT2("bit_OC_ACCENS_AR", ""),
                BITMAP8_FLAGS.BIT4("bit_OC_SPEGN", "")
                };

            /// <summary>
            /// Names bits 0 to 3; the upper four bits have none.
            /// </summary>
            public readonly BITMAP8[] FLAG_OC_BYTE_4 =
                {
                BITMAP8_FLAGS.BIT0("bit_OC_NORM_ATT", ""),
                BITMAP8_FLAGS.BIT1("bit_OC_LAMPEGG", ""),
                BITMAP8_FLAGS.BIT2("bit_OC_A600P_STATO", ""),
                BITMAP8_FLAGS.BIT3("bit_OC_SIRENA", "")
                };
            //
            public readonly BITMAP8 settori;
            /// <summary>
            /// CopyFrom leaves this field alone, so it keeps this output's own value.
            /// </summary>
            public readonly BITMAP8 oc_fisico;
            public readonly BITMAP8[] param;
            public readonly BITMAP8 tempo;
            //
            public Oc(int array_index)
                {
                settori = new BITMAP8("oc.[n].settori");
                oc_fisico = new BITMAP8("oc.[n].oc_fisico");
                // Five bytes, one per FLAG_OC_BYTE table by number; CopyFrom copies all of them.
                param = BITMAP8.GetBitmap8Array("oc.[n].param", 5);
                tempo = new BITMAP8("oc.[n].tempo");
                //
                Add(settori);
                Add(oc_fisico);
                Add(param);
                Add(tempo);
                //
                SetArrayIndexInName(array_index);
                }

            /// <summary>
            /// Copies settori, the param bytes and tempo from oc_src; oc_fisico stays as it is. A
            /// null oc_src throws NullReferenceException at the first access.
            /// </summary>
            public void CopyFrom(Oc oc_src)
                {
                settori.CopyFrom(oc_src.settori);
                // The loop bound comes from oc_src.param, not from this.param. Both hold five
                // entries from the constructor.
                for (int i = 0; i < oc_src.param.Length; i++) param[i].CopyFrom(oc_src.param[i]);
                tempo.CopyFrom(oc_src.tempo);
                }
            }//class Oc

        /// <summary>
        /// Two-byte record whose names start with "Ronda.[n]."; the index is applied after both
        /// fields are registered.
        /// </summary>
        public class Ronda : GenericStruct
            {
            public readonly BITMAP8 settore = new BITMAP8("Ronda.[n].settore");
            public readonly BITMAP8 tempo = new BITMAP8("Ronda.[n].tempo");
            public Ronda(int array_index)
                {
                //
                this.Add(settore);
                this.Add(tempo);
                this.SetArrayIndexInName(array_index);
                }
            }//class Ronda

        /// <summary>
        /// Code record made of a digit array and a length byte. The enable_chk_code argument
        /// chooses between two naming schemes, and SetPrefix adds the caller's prefix last.
        /// </summary>
        public class Strutt_codice : GenericStruct
            {
            //
            //
            public readonly BITMAP8[] cifre;
            public readonly BITMAP8 lungh;
            //
            public Strutt_codice(string prefix_name, bool enable_chk_code)
                {
                // The entry count is MAX_CIFRE_CODICE / 2 in integer division, so any remainder is
                // dropped: a value of 12 would give 6 entries, and so would 13.
                cifre = BITMAP8.GetBitmap8Array("struct_code_cifre", Bik3EEprom.MAX_CIFRE_CODICE / 2);
                lungh = new BITMAP8("struct_code_lungh");
                if (!enable_chk_code)
                    {
                    // kk++ is a post-increment, so the first entry becomes
                    // "struct_code_no_chk_cifre.[0]", the second "[1]", and so on up to the array
                    // length minus one. These names replace the ones GetBitmap8Array assigned and
                    // are set before Add and SetPrefix run.
                    int kk = 0;
                    foreach (BITMAP8 bmp_c in cifre) bmp_c.Nome = "struct_code_no_chk_cifre.[" + kk++.ToString() + "]";
                    lungh.Nome = "struct_code_no_chk_lungh";
                    }
                this.Add(cifre);
                this.Add(lungh);
                // SetPrefix runs once both members are registered and their names are settled.
                this.SetPrefix(prefix_name);
                }
            }//class Strutt_codice

        /// <summary>
        /// Four Strutt_codice records registered in the order installatore1, installatore2,
        /// comunicazione, accesso.
        /// </summary>
        public class Codici_servizio : GenericStruct
            {
            //
            public readonly Strutt_codice installatore1;
            public readonly Strutt_codice installatore2;
            public readonly Strutt_codice comunicazione;
            public readonly Strutt_codice accesso;
            //
            public Codici_servizio()
                {
                installatore1 = new Strutt_codice("Codici_servizio.Installatore1", true);
                installatore2 = new Strutt_codice("Codici_servizio.Installatore2", true);
                comunicazione = new Strutt_codice("Codici_servizio.Comunicazione", true);
                // The only service code built with enable_chk_code false, so its members carry the
                // struct_code_no_chk names.
                accesso = new Strutt_codice("Codici_servizio.Accesso", false);
                //
                this.Add(installatore1);
                this.Add(installatore2);
                this.Add(comunicazione);
                this.Add(accesso);
                }
            }//class Codici_servizio

        /// <summary>
        /// Holds a fixed block of user code records, each one a Strutt_codice with the
        /// check-enabled naming.
        /// </summary>
        public class Codice_utente : GenericStruct
            {
            //
            public readonly Strutt_codice[] utente;
            //
            public Codice_utente()
                {
                // The array size and the loop bound are both the literal 128. Each record gets the
                // prefix "Codici_utente.Utente.[i]", with i from 0 to 127, and enable_chk_code
                // true.
                utente = new Strutt_codice[128];
                for (int i = 0; i < 128; i++)
                    utente[i] = new Strutt_codice("Codici_utente.Utente.[" + i.ToString() + "]", true);
                this.Add(utente);
                }
            }//class Codice_utente


        /// <summary>
        /// Keypad settings: a two-byte regolazioniUtente array named under
        /// "RegolazioniTastiere.[n].". FLAG_REGUTENTE_0 names bits 0, 3 and 4, and FLAG_REGUTENTE_1
        /// names bits 0 to 2.
        /// </summary>
        public class RegolazioniTastiere : GenericStruct
            {
            //
            public readonly BITMAP8[] FLAG_REGUTENTE_0 =
                {
                BITMAP8_FLAGS.BIT0("bit_PU_BEEP_TASTI", ""),
                BITMAP8_FLAGS.BIT3("bit_PU_CONTRASTO", ""),
                BITMAP8_FLAGS.BIT4("bit_PU_DIMLED", "")
                };
            /// <summary>
            /// bit_PU_ABIL_STATO_OC is the only flag in these records built with a non-empty second
            /// argument; every other table passes "".
            /// </summary>
            public readonly BITMAP8[] FLAG_REGUTENTE_1 =
                {
                BITMAP8_FLAGS.BIT0("bit_PU_ABIL_STATO_ZONE", ""),
                BITMAP8_FLAGS.BIT1("bit_PU_ABIL_EVENTI", ""),
                BITMAP8_FLAGS.BIT2("bit_PU_ABIL_STATO_OC", "Audio stato OC")
                };
            //
            public readonly BITMAP8[] regolazioniUtente;
            public RegolazioniTastiere(int array_index)
                {
                // Two entries, matching FLAG_REGUTENTE_0 and FLAG_REGUTENTE_1 by number.
                regolazioniUtente = BITMAP8.GetBitmap8Array("RegolazioniTastiere.[n].regolazioniUtente", 2);
                this.Add(regolazioniUtente);
                this.SetArrayIndexInName(array_index);
                }
            }//class RegolazioniTastiere


        /// <summary>
        /// Three account bytes whose base name, "account", has no dotted prefix of its own. The
        /// full name depends on the prefix the caller passes, as Ntel does with
        /// "Ntel.[n].SettoreAccount.[i]".
        /// </summary>
        public class Settore_account : GenericStruct
            {
            //
            public readonly BITMAP8[] account;
            public Settore_account(string prefix_name)
                {
                account = BITMAP8.GetBitmap8Array("account", 3);
                this.Add(account);
                this.SetPrefix(prefix_name);
                }
            }//class Settore_account



        /// <summary>
        /// Trigger record of four eventi bytes and sixteen zone bytes under bare base names,
        /// completed by the caller's prefix. Telecamere builds eight of them.
        /// </summary>
        public class TriggerTelecanera : GenericStruct
            {
            //
            //
            public readonly BITMAP8[] eventi;
            public readonly BITMAP8[] zone;
            public TriggerTelecanera(string prefix_name)
                {
                eventi = BITMAP8.GetBitmap8Array("eventi", 4);
                zone = BITMAP8.GetBitmap8Array("zone", 16);
                this.Add(eventi);
                this.Add(zone);
                this.SetPrefix(prefix_name);
                }
            }//class TriggerTelecanera


        //
        public class Vocale_zona : GenericStruct
            {
            //
            public readonly BITMAP8[] FLAG_VOC_PARAM =
                {
                BITMAP8_FLAGS.BIT0("bit_VOC_PARAM_ALLRIP", ""),
                BITMAP8_FLAGS.BIT1("bit_VOC_PARAM_CODZONA", ""),
                BITMAP8_FLAGS.BIT2("bit_VOC_PARAM_ZONA", ""),
                BITMAP8_FLAGS.BIT3("bit_VOC_PARAM_NUMZONA", ""),
                BITMAP8_FLAGS.BIT4("bit_SMS_PARAM_STRINGA", "")
                };
            /// <summary>
            /// param, parole_aux and the four parole bytes are registered in that order under
            /// "Vocale_zona.[n].". FLAG_VOC_PARAM names bits 0 to 4 of a param byte.
            /// </summary>
            public readonly BITMAP8 param;
            public readonly BITMAP8 parole_aux;
            public readonly BITMAP8[] parole;
            /// <summary>
            /// idx goes to SetArrayIndexInName after all three members are registered.
            /// </summary>
            public Vocale_zona(int idx)
                {
                param = new BITMAP8("Vocale_zona.[n].param");
                parole_aux = new BITMAP8("Vocale_zona.[n].parole_aux");
                parole = BITMAP8.GetBitmap8Array("Vocale_zona.[n].parole", 4);
                //
                this.Add(param);
                this.Add(parole_aux);
                this.Add(parole);
                this.SetArrayIndexInName(idx);
                }
            }//class Vocale_zona

        /// <summary>
        /// A single 16-bit param named under "Vocale_oc.[n].", indexed by idx once it is
        /// registered.
        /// </summary>
        public class Vocale_oc : GenericStruct
            {
            //
            public readonly BITMAP16 param = new BITMAP16("Vocale_oc.[n].param");
            public Vocale_oc(int idx)
                {
                this.Add(param);
                this.SetArrayIndexInName(idx);
                }
            }//class Vocale_oc

        //
        public class Ntel : GenericStruct
            {
            //
            //
            public readonly BITMAP_N[] FLAG_INTERFACCE =
                {
                new BITMAP8("intf_CX", "").FromInt(0x00),
                new BITMAP8("intf_GSM", "").FromInt(0x01),
                new BITMAP8("intf_B_CX", "").FromInt(0x02),
                new BITMAP8("intf_CX_GSM", "").FromInt(0x03),
                new BITMAP8("intf_GPRS_IP", "").FromInt(0x04),
                new BITMAP8("intf_WEB", "").FromInt(0x05),
                new BITMAP8("intf_B_WEB", "").FromInt(0x06)
                };
            /// <summary>
            /// Keeps only the four codes 0x00 to 0x03 of FLAG_INTERFACCE, dropping GPRS_IP, WEB and
            /// B_WEB. Like the other Ntel tables, it is typed BITMAP_N[] while its entries are
            /// built as BITMAP8.
            /// </summary>
            public readonly BITMAP_N[] FLAG_INTERFACCE_FENICE =
                {
                new BITMAP8("intf_CX", "").FromInt(0x00),
                new BITMAP8("intf_GSM", "").FromInt(0x01),
                new BITMAP8("intf_B_CX", "").FromInt(0x02),
                new BITMAP8("intf_CX_GSM", "").FromInt(0x03)
                };
            /// <summary>
            /// Holds codes 0 to 3 and 5 to 8; no entry has the value 4. Of the constants declared
            /// next, NTEL_UNIV is 4, while NTEL_DATA (1), NTEL_AUD (5), NTEL_VIP (7) and GSM_AUDIO
            /// (8) each equal a value in this table.
            /// </summary>
            public readonly BITMAP_N[] FLAG_PROTOCOLLI =
                {
                new BITMAP8("p_NULL", "").FromInt(0),
                new BITMAP8("p_FAST", "").FromInt(1),
                new BITMAP8("p_SIA1", "").FromInt(2),
                new BITMAP8("p_SIA2", "").FromInt(3),

                new BITMAP8("p_VOC", "").FromInt(5),
                new BITMAP8("p_CONTACT", "").FromInt(6),
                new BITMAP8("p_SMS", "").FromInt(7),
                new BITMAP8("p_SIREN", "").FromInt(8)
                };
            /// <summary>Protocol codes of FLAG_PROTOCOLLI by the names the phone page uses.</summary>
            public const int NTEL_DATA = 1, NTEL_UNIV = 4, NTEL_AUD = 5, NTEL_VIP = 7, GSM_AUDIO = 8;
            //
            public readonly Settore_account[] settore_account;
            public readonly BITMAP8 intf_prot;
            public readonly BITMAP8 tentativi;
            public readonly BITMAP8 utente;
            /// <summary>
            /// Created in every instance but registered only when extra_filler is true; CopyFrom
            /// does not copy it.
            /// </summary>
            public readonly BITMAP8 filler;
            public readonly BITMAP8[] zone;
            public readonly BITMAP8[] eventi;
            //
            public Ntel(int array_index, bool extra_filler)
                {
                //
                settore_account = new Settore_account[8];
                intf_prot = new BITMAP8("Ntel.[n].intf_prot");
                tentativi = new BITMAP8("Ntel.[n].tentativi");
                utente = new BITMAP8("Ntel.[n].utente");
                filler = new BITMAP8("Ntel.[n].filler");
                // The entry count comes from Bik3EEprom.DIM_BITMAP_ZONE, and CopyFrom loops over
                // this length.
                zone = BITMAP8.GetBitmap8Array("Ntel.[n].zone", Bik3EEprom.DIM_BITMAP_ZONE);
                eventi = BITMAP8.GetBitmap8Array("Ntel.[n].eventi", 4);
                //
                for (int i = 0; i < settore_account.Length; i++)
                    settore_account[i] = new Settore_account("Ntel.[n].SettoreAccount.[" + i + "]");
                // The eight sector records are registered as one array, ahead of intf_prot. Each
                // received a prefix that still holds the [n] placeholder, and SetArrayIndexInName
                // receives the index at the end.
                this.Add(settore_account);
                this.Add(intf_prot);
                this.Add(tentativi);
                this.Add(utente);
                // With extra_filler false the filler byte is left out and zone follows utente
                // directly.
                if (extra_filler) this.Add(filler);
                this.Add(zone);
                this.Add(eventi);
                // This is the last call, after the optional filler, so it sees whichever set of
                // members was registered.
                this.SetArrayIndexInName(array_index);
                }

            /// <summary>
            /// Copies the eight sector accounts (8 × 3 = 24 bytes), intf_prot, tentativi, utente,
            /// zone and eventi from nt_src, and skips filler. The loop bounds come from this
            /// instance; every Ntel is built with the same counts, so the indexes exist in nt_src.
            /// </summary>
            public void CopyFrom(Ntel nt_src)
                {
                for (int i = 0; i < settore_account.Length; i++)
                    for (int j = 0; j < settore_account[i].account.Length; j++)
                        settore_account[i].account[j].CopyFrom(nt_src.settore_account[i].account[j]);
                intf_prot.CopyFrom(nt_src.intf_prot);
                tentativi.CopyFrom(nt_src.tentativi);
                utente.CopyFrom(nt_src.utente);
                for (int i = 0; i < zone.Length; i++) zone[i].CopyFrom(nt_src.zone[i]);
                for (int i = 0; i < eventi.Length; i++) eventi[i].CopyFrom(nt_src.eventi[i]);
                }
            }//class Ntel


        /// <summary>
        /// Global phone parameters: eleven members registered in declaration order. Three options
        /// bytes carry bits named by FLAG_OPZIONI, FLAG_OPZION1 and FLAG_OPZIONI2.
        /// </summary>
        public class ParTelGlobali : GenericStruct
            {
            //
            public readonly BITMAP8[] FLAG_OPZIONI =
                {
                BITMAP8_FLAGS.BIT0("bit_DIAL_TONE", ""),
                BITMAP8_FLAGS.BIT2("bit_DL_NO_RICHIAM", ""),
                BITMAP8_FLAGS.BIT4("bit_SALTO_SEG", ""),
                BITMAP8_FLAGS.BIT5("bit_SLOW_DIAL", "")
                };
            /// <summary>
            /// FLAG_OPZIONI without bit_DL_NO_RICHIAM on bit 2.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZIONI_FENICE =
                {
                BITMAP8_FLAGS.BIT0("bit_DIAL_TONE", ""),
                BITMAP8_FLAGS.BIT4("bit_SALTO_SEG", ""),
                BITMAP8_FLAGS.BIT5("bit_SLOW_DIAL", "")
                };
            //
            public readonly BITMAP8[] FLAG_OPZION1 =
                {
                BITMAP8_FLAGS.BIT0("opz_ABIL_CTRL_CREDITO_A", ""),
                BITMAP8_FLAGS.BIT1("opz_USA_SMS_CTRL_CRED_A", ""),
                BITMAP8_FLAGS.BIT2("opz_ABIL_CTRL_CREDITO_B", ""),
                BITMAP8_FLAGS.BIT3("opz_USA_SMS_CTRL_CRED_B", ""),
                BITMAP8_FLAGS.BIT4("opz_XGSM485_TEL_BACKUP", ""),
                BITMAP8_FLAGS.BIT5("opz_XGSM485_COM_TAMPER", ""),
                BITMAP8_FLAGS.BIT6("opz_XGSM485_COM_R_TAMP", "")
                };
 
            /// <summary>
            /// Names bits 0 to 6 and leaves bit 7 unnamed, as FLAG_OPZION1 also does.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZIONI2 =
                {
                BITMAP8_FLAGS.BIT0("opz_ABIL_CTRL_CREDITO_X", ""),
                BITMAP8_FLAGS.BIT1("opz_ABIL_RTC_GSM", ""),
                BITMAP8_FLAGS.BIT2("opz_USA_SMS_CTRL_CRED_X", ""),
                BITMAP8_FLAGS.BIT3("opz_SKIP_DIGITAL_CALLS", ""),
                BITMAP8_FLAGS.BIT4("opz_XGSM485_HAS_SIM_B", ""),
                BITMAP8_FLAGS.BIT5("opz_XGSM485_DT_CONT", ""),
                BITMAP8_FLAGS.BIT6("opz_GPRS_APPMGR", "")
                };
            //
            public readonly BITMAP8 opzioni;
            public readonly BITMAP8 pausa_tent;
            public readonly BITMAP8 ripetizioni;
            public readonly BITMAP8 squilli_entr;
            public readonly BITMAP8 [] accountTelegestione;
            public readonly BITMAP8 [] ntelTelegestione;
            public readonly BITMAP8 opzioni1;
            public readonly BITMAP8 opzioni2;
            public readonly BITMAP8 chiamataPeriodicaGsm;
            public readonly BITMAP8 limitSMS;
            public readonly BITMAP8 squilli_xgsm485;
            //
            public ParTelGlobali()
                {
                opzioni = new BITMAP8("ParTelGlobali.opzioni");
                pausa_tent = new BITMAP8("ParTelGlobali.pausa_tent");
                ripetizioni = new BITMAP8("ParTelGlobali.ripetizioni");
                squilli_entr = new BITMAP8("ParTelGlobali.squilli_entr");
                // A three-byte accountTelegestione followed later by the eight-byte
                // ntelTelegestione; each array goes in with a single Add call.
                accountTelegestione = BITMAP8.GetBitmap8Array("ParTelGlobali.accountTelegestione", 3);
                ntelTelegestione = BITMAP8.GetBitmap8Array("ParTelGlobali.ntelTelegestione", 8);
                opzioni1 = new BITMAP8("ParTelGlobali.opzioni1");
                opzioni2 = new BITMAP8("ParTelGlobali.opzioni2");
                chiamataPeriodicaGsm = new BITMAP8("ParTelGlobali.chiamataPeriodicaGsm");
                limitSMS = new BITMAP8("ParTelGlobali.limitSMS");
                squilli_xgsm485 = new BITMAP8("ParTelGlobali.squilli_xgsm485");
                //
                this.Add(opzioni);
                this.Add(pausa_tent);
                this.Add(ripetizioni);
                this.Add(squilli_entr);
                this.Add(accountTelegestione);
                this.Add(ntelTelegestione);
                this.Add(opzioni1);
                this.Add(opzioni2);
                this.Add(chiamataPeriodicaGsm);
                this.Add(limitSMS);
                this.Add(squilli_xgsm485);
                }
            }//class ParTelGlobali

        /// <summary>
        /// Channel record: five single ch_ bytes and a ch_linee array sized by Bik3EEprom.DIM_ZONE.
        /// FLAG_CODLINEE lists codes 0 to 14 consecutively, so index and value match.
        /// </summary>
        public class Fast_sia_def : GenericStruct
            {
            //
            public readonly BITMAP8[] FLAG_CODLINEE =
                {
                new BITMAP8("SIA_GENERICA", "").FromInt(0),
                new BITMAP8("SIA_FURTO", "").FromInt(1),
                new BITMAP8("SIA_GAS", "").FromInt(2),
                new BITMAP8("SIA_INCENDIO", "").FromInt(3),
                new BITMAP8("SIA_TEMPERATURA", "").FromInt(4),
                new BITMAP8("SIA_MEDICO", "").FromInt(5),
                new BITMAP8("SIA_PANICO", "").FromInt(6),
                new BITMAP8("SIA_EMERGENZA", "").FromInt(7),
                new BITMAP8("SIA_IRRIGAZIONE", "").FromInt(8),
                new BITMAP8("SIA_ALLAGAMENTO", "").FromInt(9),
                new BITMAP8("SIA_CONGELAMENTO", "").FromInt(10),
                new BITMAP8("SIA_TAMPER", "").FromInt(11),
                new BITMAP8("SIA_RAPINA", "").FromInt(12),
                new BITMAP8("SIA_TECNICO", "").FromInt(13),
                new BITMAP8("SIA_MASKING", "").FromInt(14),
                };
            //
            public readonly BITMAP8 ch_tamper;
            public readonly BITMAP8 ch_arm;
            public readonly BITMAP8 ch_wd;
            public readonly BITMAP8 ch_ac;
            public readonly BITMAP8 ch_fire;
            public readonly BITMAP8[] ch_linee;
            public Fast_sia_def()
                {
                ch_tamper = new BITMAP8("Fast_sia_def.ch_tamper");
                ch_arm = new BITMAP8("Fast_sia_def.ch_arm");
                ch_wd = new BITMAP8("Fast_sia_def.ch_wd");
                ch_ac = new BITMAP8("Fast_sia_def.ch_ac");
                ch_fire = new BITMAP8("Fast_sia_def.ch_fire");
                // Sized by the same DIM_ZONE constant as Sia_def.cod_linee and the zona matrix of
                // Stringhe, so these arrays grow and shrink together.
                ch_linee = BITMAP8.GetBitmap8Array("Fast_sia_def.ch_linee", Bik3EEprom.DIM_ZONE);
                //
                this.Add(ch_tamper);
                this.Add(ch_arm);
                this.Add(ch_wd);
                this.Add(ch_ac);
                this.Add(ch_fire);
                this.Add(ch_linee);
                }
            }//class Fast_sia_def


        /// <summary>
        /// A single array sized by DIM_ZONE, registered with one Add call.
        /// </summary>
        public class Sia_def : GenericStruct
            {
            //
            public readonly BITMAP8[] cod_linee;
            public Sia_def()
                {
                // The registered base name "Sia_def.voccod_linee_parole" does not follow the field
                // name cod_linee.
                cod_linee = BITMAP8.GetBitmap8Array("Sia_def.voccod_linee_parole", Bik3EEprom.DIM_ZONE);
                Add(cod_linee);
                }
            }//class Sia_def

        /// <summary>
        /// User profile: four opzioni bytes, whose bits the FLAG_OPZIONI tables name, and an f_tcm
        /// matrix matching FLAG_FUNZIONI by name, registered in that order under
        /// "Prof_utente.[n].".
        /// </summary>
        public class Prof_utente : GenericStruct
            {
            //
            public readonly BITMAP8[] FLAG_OPZIONI_0 =
                {
                BITMAP8_FLAGS.BIT0("bit_ABIL_MEM_EV", ""),
                BITMAP8_FLAGS.BIT1("bit_ABIL_ESCL_ZONE", ""),
                BITMAP8_FLAGS.BIT2("bit_ABIL_ESCL_BUZZ", ""),
                BITMAP8_FLAGS.BIT3("bit_ABIL_OC", ""),
                BITMAP8_FLAGS.BIT4("bit_ABIL_RTC", ""),
                BITMAP8_FLAGS.BIT5("bit_ABIL_CALL_ABORT", ""),
                BITMAP8_FLAGS.BIT6("bit_ABIL_CAMB_COD", ""),
                BITMAP8_FLAGS.BIT7("bit_ABIL_CAMB_TEL", "")
                };
            /// <summary>
            /// Names bits 0 to 5.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZIONI_1 =
                {
                BITMAP8_FLAGS.BIT0("bit_SPEGNE_SENZA_OFF", ""),
                BITMAP8_FLAGS.BIT1("bit_SPEGNE_CON_PO", ""),
                BITMAP8_FLAGS.BIT2("bit_ABIL_BLOCCO_PO", ""),
                BITMAP8_FLAGS.BIT3("bit_ATTIVA_STRAORD", ""),
                BITMAP8_FLAGS.BIT4("bit_ABIL_DATA_ORA", ""),
                BITMAP8_FLAGS.BIT5("bit_INSER_DOOROPEN", "")
                };
            /// <summary>
            /// Names bits 0 to 3.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZIONI_2 =
                {
                BITMAP8_FLAGS.BIT0("bit_ABIL_TEST_USCITE", ""),
                BITMAP8_FLAGS.BIT1("bit_ABIL_TEST_ZONE", ""),
                BITMAP8_FLAGS.BIT2("bit_ABIL_INSTALL", ""),
                BITMAP8_FLAGS.BIT3("bit_ABIL_RESET_FIRE", "")
                };
            /// <summary>
            /// Holds the same four masks as FLAG_OPZIONI_2, entry for entry.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZIONI_2_FENICE =
                {
                BITMAP8_FLAGS.BIT0("bit_ABIL_TEST_USCITE", ""),
                BITMAP8_FLAGS.BIT1("bit_ABIL_TEST_ZONE", ""),
                BITMAP8_FLAGS.BIT2("bit_ABIL_INSTALL", ""),
                BITMAP8_FLAGS.BIT3("bit_ABIL_RESET_FIRE", "")
                };
            /// <summary>
            /// Names bits 1 to 3; bit 0 has no entry.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZIONI_3 =
                {
                BITMAP8_FLAGS.BIT1("bit_ABIL_ACC_HO", ""),
                BITMAP8_FLAGS.BIT2("bit_ABIL_ACC_AR", ""),
                BITMAP8_FLAGS.BIT3("bit_ABIL_ACC_PE", "")
                };
            /// <summary>
            /// FLAG_OPZIONI_3 without bit_ABIL_ACC_PE on bit 3.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZIONI_3_FENICE =
                {
                BITMAP8_FLAGS.BIT1("bit_ABIL_ACC_HO", ""),
                BITMAP8_FLAGS.BIT2("bit_ABIL_ACC_AR", "")
                };

            /// <summary>
            /// Sparse codes from 0 to 26. The values 1, 5 to 7, 13 and 15 to 23 have no entry.
            /// </summary>
            public readonly BITMAP8[] FLAG_FUNZIONI =
                {
                new BITMAP8("F_TCM_NULLA", "").FromInt(0),
                new BITMAP8("F_TCM_OC_ON", "").FromInt(2),
                new BITMAP8("F_TCM_OC_OFF", "").FromInt(3),
                new BITMAP8("F_TCM_OC_TOG", "").FromInt(4),
                new BITMAP8("F_TCM_ACC_ON", "").FromInt(8),
                new BITMAP8("F_TCM_ACC_HOME", "").FromInt(9),
                new BITMAP8("F_TCM_ACC_AREA", "").FromInt(10),
                new BITMAP8("F_TCM_ACC_PERI", "").FromInt(11),
                new BITMAP8("F_TCM_SPEGN", "").FromInt(12),
                new BITMAP8("F_TCM_MACROARM", "").FromInt(14),
                new BITMAP8("F_TCM_DISP_PAN", "").FromInt(24),
                new BITMAP8("F_TCM_DISP_MED", "").FromInt(25),
                new BITMAP8("F_TCM_DISP_FIRE", "").FromInt(26)
                };
            //
            public readonly BITMAP8[] opzioni;
            //
            public readonly BITMAP8[][] f_tcm;
            //
            public Prof_utente(int array_index)
                {
                // Four bytes, one per FLAG_OPZIONI_0 to FLAG_OPZIONI_3 by number.
                opzioni = BITMAP8.GetBitmap8Array("Prof_utente.[n].opzioni", 4);
                // Built by GetBitmap8Matrix with dimensions 8 and 2, sixteen bytes in all, and
                // added as one member after opzioni.
                f_tcm = BITMAP8.GetBitmap8Matrix("Prof_utente.[n].f_tcm", 8, 2);
                this.Add(opzioni);
                this.Add(f_tcm);
                this.SetArrayIndexInName(array_index);
                }
            }//class Prof_utente

        /// <summary>
        /// User record of eight single bytes named under "Utente.[n].", with the index applied
        /// after all eight are registered.
        /// </summary>
        public class Utente : GenericStruct
            {
            //
            public readonly BITMAP8[] FLAG_ATTRIBUTI =
                {
                BITMAP8_FLAGS.BIT0("bit_UTENTE_MASTER", ""),
                BITMAP8_FLAGS.BIT1("bit_UTENTE_NO_SCELTA_SETT", ""),
                BITMAP8_FLAGS.BIT2("bit_UTENTE_RONDA", ""),
                BITMAP8_FLAGS.BIT3("bit_UTENTE_D_CONS", "")
                };
            /// <summary>
            /// Keeps bits 0 and 1 of FLAG_ATTRIBUTI and drops bit_UTENTE_RONDA and
            /// bit_UTENTE_D_CONS.
            /// </summary>
            public readonly BITMAP8[] FLAG_ATTRIBUTI_FENICE =
                {
                BITMAP8_FLAGS.BIT0("bit_UTENTE_MASTER", ""),
                BITMAP8_FLAGS.BIT1("bit_UTENTE_NO_SCELTA_SETT", "")
                };
            //
            public readonly BITMAP8 settori = new BITMAP8("Utente.[n].settori");
            public readonly BITMAP8 accen_ON = new BITMAP8("Utente.[n].accen_ON");
            public readonly BITMAP8 accen_OFF = new BITMAP8("Utente.[n].accen_OFF");
            public readonly BITMAP8 scen_A = new BITMAP8("Utente.[n].scen_A");
            public readonly BITMAP8 scen_B = new BITMAP8("Utente.[n].scen_B");
            public readonly BITMAP8 profilo = new BITMAP8("Utente.[n].profilo");
            public readonly BITMAP8 attributi = new BITMAP8("Utente.[n].attributi");
            public readonly BITMAP8 fasce_orarie = new BITMAP8("Utente.[n].fasce_orarie");
            //
            public Utente(int array_index)
                {
                this.Add(settori);
                this.Add(accen_ON);
                this.Add(accen_OFF);
                this.Add(scen_A);
                this.Add(scen_B);
                this.Add(profilo);
                this.Add(attributi);
                this.Add(fasce_orarie);
                this.SetArrayIndexInName(array_index);
                }

            /// <summary>
            /// Copies only settori, profilo and attributi. accen_ON, accen_OFF, scen_A, scen_B and
            /// fasce_orarie keep this user's values. A null put_src throws NullReferenceException.
            /// </summary>
            public void CopyFrom(Utente put_src)
                {
                settori.CopyFrom(put_src.settori);
                profilo.CopyFrom(put_src.profilo);
                attributi.CopyFrom(put_src.attributi);
                }
            }//class Utente

        /// <summary>
        /// Keypad record: settori, three abil bytes, quickA, quickB, fasce_orarie and a filler,
        /// named under "Tastiere.[n].".
        /// </summary>
        public class Tastiere : GenericStruct
            {
            /// <summary>
            /// Names bits 0 to 6; bit 7 is free.
            /// </summary>
            public readonly BITMAP8[] FLAG_ABIL_0 =
                {
                BITMAP8_FLAGS.BIT0("bit_BUZZ_ALARM", ""),
                BITMAP8_FLAGS.BIT1("bit_BUZZ_EXIT", ""),
                BITMAP8_FLAGS.BIT2("bit_BUZZ_ENTRY", ""),
                BITMAP8_FLAGS.BIT3("bit_BUZZ_CHIME", ""),
                BITMAP8_FLAGS.BIT4("bit_BUZZ_DOOR", ""),

                BITMAP8_FLAGS.BIT5("bit_BEEP_TASTI", ""),
                BITMAP8_FLAGS.BIT6("bit_AVVISO_PO", ""),
                };

            /// <summary>
            /// Names only bit 0. FLAG_ABIL_1_CEN names the same bit and adds bits 1 to 3.
            /// </summary>
            public readonly BITMAP8[] FLAG_ABIL_1 =
                {
                BITMAP8_FLAGS.BIT0("bit_ABIL_AUDIO_RTC", ""),
               };

            public readonly BITMAP8[] FLAG_ABIL_1_CEN =
                {
                BITMAP8_FLAGS.BIT0("bit_ABIL_AUDIO_RTC", ""),
                BITMAP8_FLAGS.BIT1("bit_ABIL_AUDIO_EVENTI", ""),
                BITMAP8_FLAGS.BIT2("bit_ABIL_AUDIO_STZONE", ""),
                BITMAP8_FLAGS.BIT3("bit_ABIL_AUDIO_STOC", ""),
                };

            /// <summary>
            /// Names bits 0 and 1.
            /// </summary>
            public readonly BITMAP8[] FLAG_ABIL_2 =
                {
                BITMAP8_FLAGS.BIT0("bit_TAST_INS_MODO_CMD", ""),
                BITMAP8_FLAGS.BIT1("bit_ABIL_QA_ON", "")
                };
   
            /// <summary>
            /// Names bits 0 to 2; the names share the A600P prefix with two of Zona's 16-bit option
            /// masks.
            /// </summary>
            public readonly BITMAP8[] FLAG_OPZ_INSER =
                {
                BITMAP8_FLAGS.BIT0("bit_A600P_MODO_CMD", ""),
                BITMAP8_FLAGS.BIT1("bit_A600P_FUNZ_SE_ACCESA", ""),
                BITMAP8_FLAGS.BIT2("bit_A600P_MEMO_CH_FALSA", "")
                };
    
            public readonly BITMAP8 settori;
            /// <summary>
            /// Three bytes matching FLAG_ABIL_0 to FLAG_ABIL_2 by number.
            /// </summary>
            public readonly BITMAP8[] abil;
            public readonly BITMAP8 quickA;
            public readonly BITMAP8 quickB;
            public readonly BITMAP8 fasce_orarie;
            public readonly BITMAP8 filler;
            //
            public Tastiere(int array_index)
                {
                settori = new BITMAP8("Tastiere.[n].settori");
                abil = BITMAP8.GetBitmap8Array("Tastiere.[n].abil", 3);
                quickA = new BITMAP8("Tastiere.[n].quickA");
                quickB = new BITMAP8("Tastiere.[n].quickB");
                fasce_orarie = new BITMAP8("Tastiere.[n].fasce_orarie");
                filler = new BITMAP8("Tastiere.[n].filler");
                //
                this.Add(settori);
                this.Add(abil);
                this.Add(quickA);
                this.Add(quickB);
                this.Add(fasce_orarie);
                this.Add(filler);
                this.SetArrayIndexInName(array_index);
                }
            }//class Tastiere

        /// <summary>
        /// Day and month under the bare names "giorno" and "mese", completed by the caller's
        /// prefix.
        /// </summary>
        public class CambioOrario : GenericStruct
            {
            public readonly BITMAP8 giorno = new BITMAP8("giorno");
            public readonly BITMAP8 mese = new BITMAP8("mese");
            public CambioOrario(string prefix)
                { this.Add(giorno); this.Add(mese); this.SetPrefix(prefix); }
            }//class CambioOrario

        /// <summary>
        /// Weekly program: 7 Giorno records, each with 16 Operazione records of four bytes, so 7 ×
        /// 16 × 4 = 448 BITMAP8 members in all.
        /// </summary>
        public class Progr_orario : GenericStruct
            {
            //
            //
            public readonly Giorno[] giorno;
            //
            public Progr_orario()
                {
                //
                giorno = new Giorno[7];
                // Day prefixes run from "Progr_orario.Giorno.[0]" to "[6]"; the array size and the
                // loop both use the literal 7.
                for (int i = 0; i < 7; i++) giorno[i] = new Giorno("Progr_orario.Giorno.[" + i + "]");
                this.Add(giorno);
               }

            //
            public class Operazione : GenericStruct
                {
                //
                public readonly BITMAP8 ora = new BITMAP8("ora");
                public readonly BITMAP8 minuto = new BITMAP8("minuto");
                public readonly BITMAP8 tipo = new BITMAP8("tipo");
                public readonly BITMAP8 param3 = new BITMAP8("param3");

                /// <summary>
                /// The four fields start with the bare names ora, minuto, tipo and param3. This
                /// constructor sets the prefix "Operazione.[i]" given by Giorno's loop, and Giorno
                /// applies its own prefix afterwards.
                /// </summary>
                public Operazione(string prefix)
                    {
                    this.Add(ora);
                    this.Add(minuto);
                    this.Add(tipo);
                    this.Add(param3);
                    this.SetPrefix(prefix);
                    }
                }//class Operazione
            //
            public class Giorno : GenericStruct
                {
                //
                public readonly BITMAP8[] FLAG_OPERAZIONE =
                    {
                    new BITMAP8("opaut_NESSUNA_OPERAZIONE", "").FromInt(0x00),
                    new BITMAP8("opaut_ACC_ON_P", "").FromInt(0x20),
                    new BITMAP8("opaut_ACC_HOME_P", "").FromInt(0x30),
                    new BITMAP8("opaut_ACC_AREA_P", "").FromInt(0x40),
                    new BITMAP8("opaut_ACC_PERI_P", "").FromInt(0x50),
                    new BITMAP8("opaut_SPEGNI_P", "").FromInt(0x60),
                    new BITMAP8("opaut_PREAVV_ACC_P", "").FromInt(0x70),
                    new BITMAP8("opaut_ATTIVA_OC", "").FromInt(0x80),
                    new BITMAP8("opaut_DISATTIVA_OC", "").FromInt(0x90),
                    new BITMAP8("opaut_INIZIO_FASCIA", "").FromInt(0xA0),
                    new BITMAP8("opaut_FINE_FASCIA", "").FromInt(0xB0),
                    };
                /// <summary>
                /// FLAG_OPERAZIONE without opaut_ACC_PERI_P (0x50). In both tables the values step
                /// by 0x10 from 0x20 to 0xB0, so each has a zero low nibble.
                /// </summary>
                public readonly BITMAP8[] FLAG_OPERAZIONE_FENICE =
                    {
                    new BITMAP8("opaut_NESSUNA_OPERAZIONE", "").FromInt(0x00),
                    new BITMAP8("opaut_ACC_ON_P", "").FromInt(0x20),
                    new BITMAP8("opaut_ACC_HOME_P", "").FromInt(0x30),
                    new BITMAP8("opaut_ACC_AREA_P", "").FromInt(0x40),
                    new BITMAP8("opaut_SPEGNI_P", "").FromInt(0x60),
                    new BITMAP8("opaut_PREAVV_ACC_P", "").FromInt(0x70),
                    new BITMAP8("opaut_ATTIVA_OC", "").FromInt(0x80),
                    new BITMAP8("opaut_DISATTIVA_OC", "").FromInt(0x90),
                    new BITMAP8("opaut_INIZIO_FASCIA", "").FromInt(0xA0),
                    new BITMAP8("opaut_FINE_FASCIA", "").FromInt(0xB0),
                    };
    

                /// <summary>
                /// Sixteen operations per day; the array size and the loop both use the literal 16.
                /// </summary>
                public readonly Operazione[] operazione;
                //
                public Giorno(string prefix)
                    {
                    //
                    operazione = new Operazione[16];
                    for (int i = 0; i < 16; i++) operazione[i] = new Operazione("Operazione.[" + i + "]");
                    this.Add(operazione);
                    // Giorno's prefix is set after its sixteen operations are created and
                    // registered with their own prefixes.
                    this.SetPrefix(prefix);
                    }
                }//Giorno

            }//class Progr_orario

        /// <summary>
        /// Date range record: a lower day and month followed by an upper day and month, named under
        /// "Festivita.[n].".
        /// </summary>
        public class Festivita : GenericStruct
            {
            //
            public readonly BITMAP8 giorno_inf = new BITMAP8("Festivita.[n].giorno_inf");
            /// <summary>
            /// mese_inf is registered as "Festivita.[n].mese", without the _inf suffix, while
            /// mese_sup keeps _sup.
            /// </summary>
            public readonly BITMAP8 mese_inf = new BITMAP8("Festivita.[n].mese");
            public readonly BITMAP8 giorno_sup = new BITMAP8("Festivita.[n].giorno_sup");
            public readonly BITMAP8 mese_sup = new BITMAP8("Festivita.[n].mese_sup");
            public Festivita(int array_index)
                {
                //
                this.Add(giorno_inf);
                this.Add(mese_inf);
                this.Add(giorno_sup);
                this.Add(mese_sup);
                this.SetArrayIndexInName(array_index);
                }
            }//class Festivita


        /// <summary>
        /// rappresenta una tastiera touch
        /// </summary>
        public class ParamTouch : GenericStruct
            {
            //       
            private readonly BITMAP8 modoCmd = new BITMAP8("ParamTouch.[n].modoCmd");
            /// <summary>
            /// These fields are private, so outside code cannot reach them by field name.
            /// </summary>
            private readonly BITMAP8 abilitazioni = new BITMAP8("ParamTouch.[n].abilitazioni");
            private readonly BITMAP8 filler_A = new BITMAP8("ParamTouch.[n].filler_A");
            private readonly BITMAP8 usciteAttivabili = new BITMAP8("ParamTouch.[n].usciteAttivabili");
            private readonly BITMAP8 restrSecondoIngr = new BITMAP8("ParamTouch.[n].restrSecondoIngr");
            private readonly BITMAP8 filler_B = new BITMAP8("ParamTouch.[n].filler_B");
            private readonly BITMAP8 oc1 = new BITMAP8("ParamTouch.[n].oc1");
            private readonly BITMAP8 oc2 = new BITMAP8("ParamTouch.[n].oc2");
            /// <summary>
            /// The only 64-bit field in these records, registered last.
            /// </summary>
            private readonly BITMAP64 settori = new BITMAP64("ParamTouch.[n].settori");
            /// <summary>
            /// Registers nine members in declaration order, two of them fillers, and then hands the
            /// index to SetArrayIndexInName.
            /// </summary>
            public ParamTouch(int array_index)
                {
                Add(modoCmd);
                Add(abilitazioni);
                Add(filler_A);
                Add(usciteAttivabili);
                Add(restrSecondoIngr);
                Add(filler_B);
                Add(oc1);
                Add(oc2);
                Add(settori);
                SetArrayIndexInName(array_index);
                }
            }//class ParamTouch


        /// <summary>
        /// Text tables: nine GetBitmap8Matrix matrices whose second dimension is 16, plus a single
        /// 16-entry centrale array.
        /// </summary>
        public class Stringhe : GenericStruct
            {
            public readonly BITMAP8[][] tastiera;
            public readonly BITMAP8[][] satellite;
            public readonly BITMAP8[][] inswcpu;
            public readonly BITMAP8[][] settore;
            public readonly BITMAP8[][] scenario;
            public readonly BITMAP8[][] zona;
            public readonly BITMAP8[] centrale;
            public readonly BITMAP8[][] install;
            public readonly BITMAP8[][] prof_ut;
            public readonly BITMAP8[][] oc;
            //
            public Stringhe(bool new_capture_style)
                {
                // First dimensions: 8 for tastiera, satellite, inswcpu, settore and prof_ut, 64
                // for scenario, 2 for install, and Bik3EEprom.DIM_ZONE and DIM_OC for zona and oc.
                tastiera = BITMAP8.GetBitmap8Matrix("Stringhe.tastiera", 8, 16);
                satellite = BITMAP8.GetBitmap8Matrix("Stringhe.satellite", 8, 16);
                inswcpu = BITMAP8.GetBitmap8Matrix("Stringhe.inswcpu", 8, 16);
                settore = BITMAP8.GetBitmap8Matrix("Stringhe.settore", 8, 16);
                scenario = BITMAP8.GetBitmap8Matrix("Stringhe.scenario", 64, 16);
                zona = BITMAP8.GetBitmap8Matrix("Stringhe.zona", Bik3EEprom.DIM_ZONE, 16);
                centrale = BITMAP8.GetBitmap8Array("Stringhe.centrale", 16);
                install = BITMAP8.GetBitmap8Matrix("Stringhe.install", 2, 16);
                prof_ut = BITMAP8.GetBitmap8Matrix("Stringhe.prof_ut", 8, 16);
                oc = BITMAP8.GetBitmap8Matrix("Stringhe.oc", Bik3EEprom.DIM_OC, 16);
                //
                if (!new_capture_style)
                    {
                    // Older order: the four 8-row device tables, scenario and zona, then centrale,
                    // install and prof_ut, with oc last.
                    this.Add(tastiera);
                    this.Add(satellite);
                    this.Add(inswcpu);
                    this.Add(settore);
                    this.Add(scenario);
                    this.Add(zona);
                    this.Add(centrale);
                    this.Add(install);
                    this.Add(prof_ut);
                    this.Add(oc);
                    }
                else
                    {
                    // new_capture_style moves centrale, install and prof_ut to the front and keeps
                    // the rest in the older order. Both branches register the same ten members.
                    this.Add(centrale);
                    this.Add(install);
                    this.Add(prof_ut);
                    this.Add(tastiera);
                    this.Add(satellite);
                    this.Add(inswcpu);
                    this.Add(settore);
                    this.Add(scenario);
                    this.Add(zona);
                    this.Add(oc);
                    }
                }

            }//class Stringhe


        /// <summary>
        /// Memorizzazioni scheda EEProm
        /// </summary>
        public class StringheEEP : GenericStruct
            {
            //
            public readonly BITMAP8[][] utente;
            /// <summary>
            /// Three separate Sia_ip_receiver_extra instances, created with their default names and
            /// renamed by SetPrefix at the end of this constructor.
            /// </summary>
            public readonly Sia_ip_receiver_extra extra_sia_ip_1;
            public readonly Sia_ip_receiver_extra extra_sia_ip_2;
            public readonly Sia_ip_receiver_extra extra_sia_ip_3;
            public readonly BITMAP8[][] ntel;
            //
            public StringheEEP()
                {
                // Matrix with dimensions 110 and 16; ntel below uses 16 and 16.
                utente = BITMAP8.GetBitmap8Matrix("StringheEEP.utente", 110, 16);
                extra_sia_ip_1 = new Sia_ip_receiver_extra();
                extra_sia_ip_2 = new Sia_ip_receiver_extra();
                extra_sia_ip_3 = new Sia_ip_receiver_extra();
                ntel = BITMAP8.GetBitmap8Matrix("StringheEEP.ntel", 16, 16);
                //
                this.Add(utente);
                this.Add(extra_sia_ip_1);
                this.Add(extra_sia_ip_2);
                this.Add(extra_sia_ip_3);
                this.Add(ntel);
                //
                extra_sia_ip_1.SetPrefix("StringheEEP.extra_sia_ip_1");
                extra_sia_ip_2.SetPrefix("StringheEEP.extra_sia_ip_2");
                extra_sia_ip_3.SetPrefix("StringheEEP.extra_sia_ip_3");
                }
            }//class StringheEEP


        /// <summary>
        /// Memorizzazioni scheda Xethernet
        /// </summary>
        public class Xethernet : GenericStruct
            {
            //
            public readonly BITMAP8[] ipaddr;
            public readonly BITMAP8[] netmask;
            public readonly BITMAP8[] gatewayip;
            public readonly BITMAP8[] dnsip;
            public readonly BITMAP8[] dnsip2;
            public readonly BITMAP8 dhcp;
            public readonly BITMAP8 ddns_type;
            public readonly BITMAP8[] filler_a;
            public readonly BITMAP16 port_web;
            public readonly BITMAP16 port_sock;
            public readonly BITMAP16 port_https;
            public readonly BITMAP8[] filler_b;
            //
            public readonly BITMAP8[] pw_inst;
            public readonly BITMAP8[] pw_user;
            public readonly BITMAP8[] ddns_username;
            public readonly BITMAP8[] ddns_password;
            public readonly BITMAP8[] hostname;
            public readonly BITMAP8[] ddns_website;
            public readonly BITMAP8[] wifi_ssid;
            public readonly BITMAP8[] wifi_key;
            public readonly BITMAP8 wifi_opzioni;
            public readonly BITMAP8[] filler_w;

            //
            public Xethernet()
                {
                // Network block: five 4-byte addresses, dhcp and ddns_type, two filler bytes,
                // three 16-bit ports and two more filler bytes. That is 26 BITMAP8 and three
                // BITMAP16 members.
                ipaddr = BITMAP8.GetBitmap8Array("Xethernet.ipaddr", 4);
                netmask = BITMAP8.GetBitmap8Array("Xethernet.netmask", 4);
                gatewayip = BITMAP8.GetBitmap8Array("Xethernet.gatewayip", 4);
                dnsip = BITMAP8.GetBitmap8Array("Xethernet.dnsip", 4);
                dnsip2 = BITMAP8.GetBitmap8Array("Xethernet.dnsip2", 4);
                dhcp = new BITMAP8("Xethernet.dhcp");
                ddns_type = new BITMAP8("Xethernet.ddns_type");
                filler_a = BITMAP8.GetBitmap8Array("Xethernet.filler_a", 2);
                port_web = new BITMAP16("Xethernet.port_web");
                port_sock = new BITMAP16("Xethernet.port_sock");
                port_https = new BITMAP16("Xethernet.port_https");
                filler_b = BITMAP8.GetBitmap8Array("Xethernet.filler_b", 2);
                //
                pw_inst = BITMAP8.GetBitmap8Array("Xethernet.pw_inst", 16);
                pw_user = BITMAP8.GetBitmap8Array("Xethernet.pw_user", 16);
                ddns_username = BITMAP8.GetBitmap8Array("Xethernet.ddns_username", 32);
                ddns_password = BITMAP8.GetBitmap8Array("Xethernet.ddns_password", 16);
                hostname = BITMAP8.GetBitmap8Array("Xethernet.hostname", 16);
                ddns_website = BITMAP8.GetBitmap8Array("Xethernet.ddns_website", 64);
                wifi_ssid = BITMAP8.GetBitmap8Array("Xethernet.wifi_ssid", 16);
                wifi_key = BITMAP8.GetBitmap8Array("Xethernet.wifi_key", 32);
                wifi_opzioni = new BITMAP8("Xethernet.wifi_opzioni");
                filler_w = BITMAP8.GetBitmap8Array("Xethernet.filler_w", 15);
                //
                this.Add(ipaddr);
                this.Add(netmask);
                this.Add(gatewayip);
                this.Add(dnsip);
                this.Add(dnsip2);
                this.Add(dhcp);
                this.Add(ddns_type);
                this.Add(filler_a);
                this.Add(port_web);
                this.Add(port_sock);
                this.Add(port_https);
                this.Add(filler_b);
                this.Add(pw_inst);
                this.Add(pw_user);
                this.Add(ddns_username);
                this.Add(ddns_password);
                this.Add(hostname);
                this.Add(ddns_website);
                this.Add(wifi_ssid);
                this.Add(wifi_key);
                this.Add(wifi_opzioni);
                this.Add(filler_w);
                }
            }//class Xethernet

        /// <summary>
        /// Receiver record: a 32-entry pwAES array, the 32-entry ipA and ipB arrays, then the two
        /// 16-bit ports, registered in that order.
        /// </summary>
        public class Sia_ip_receiver : GenericStruct
            {
            //
            public readonly BITMAP8[] pwAES;
            public readonly BITMAP8[] ipA;
            public readonly BITMAP8[] ipB;
            public readonly BITMAP16 portA;
            public readonly BITMAP16 portB;
            //
            public Sia_ip_receiver()
                {
                pwAES = BITMAP8.GetBitmap8Array("Sia_ip_receiver.pwAES", 32);
                // 32 entries, unlike Xethernet's 4-entry address arrays.
                ipA = BITMAP8.GetBitmap8Array("Sia_ip_receiver.ipA", 32);
                ipB = BITMAP8.GetBitmap8Array("Sia_ip_receiver.ipB", 32);
                portA = new BITMAP16("Sia_ip_receiver.portA");
                portB = new BITMAP16("Sia_ip_receiver.portB");
                //
                Add(pwAES);
                Add(ipA);
                Add(ipB);
                Add(portA);
                Add(portB);
                }
            }//class Sia_ip_receiver

        /// <summary>
        /// Holds the same three 32-entry arrays as Sia_ip_receiver without portA and portB. Its
        /// constructor sets no prefix or index, so StringheEEP renames its instances.
        /// </summary>
        public class Sia_ip_receiver_extra : GenericStruct
            {
            //
            public readonly BITMAP8[] pwAES;
            public readonly BITMAP8[] ipA;
            public readonly BITMAP8[] ipB;
            //
            public Sia_ip_receiver_extra()
                {
                pwAES = BITMAP8.GetBitmap8Array("Sia_ip_receiver_extra.pwAES", 32);
                ipA = BITMAP8.GetBitmap8Array("Sia_ip_receiver_extra.ipA", 32);
                ipB = BITMAP8.GetBitmap8Array("Sia_ip_receiver_extra.ipB", 32);
                //
                Add(pwAES);
                Add(ipA);
                Add(ipB);
                }
            }

        /// <summary>
        /// Carries portA and portB, the two fields Sia_ip_receiver has and Sia_ip_receiver_extra
        /// lacks, as an indexed record under "Sia_ip_receiver_extra_port.[n].".
        /// </summary>
        public class Sia_ip_receiver_extra_port : GenericStruct
            {
            //
            public readonly BITMAP16 portA = new BITMAP16("Sia_ip_receiver_extra_port.[n].portA");
            public readonly BITMAP16 portB = new BITMAP16("Sia_ip_receiver_extra_port.[n].portB");
            public Sia_ip_receiver_extra_port(int array_index)
                {
                Add(portA);
                Add(portB);
                SetArrayIndexInName(array_index);
                }
            }


        /// <summary>
        /// Memorizzazioni scheda GPRS
        /// </summary>
        public class Gprs_Struct : GenericStruct
            {
            //
            //
            public readonly BITMAP8[] pin;
            public readonly BITMAP8[] apn;
            public readonly BITMAP8[] user;
            public readonly BITMAP8[] pass;
            public readonly BITMAP8[] smtp_server;
            public readonly BITMAP16 smtp_port;
            public readonly BITMAP8[] smtp_password;
            public readonly BITMAP8[] smtp_username;
            //
            public Gprs_Struct(string prefix)
                {
                //
                //
                pin = BITMAP8.GetBitmap8Array("pin", 2);
                // The names are bare and get the caller's prefix at the end. pin has 2 entries,
                // apn, smtp_server and smtp_username 32, and user, pass and smtp_password 16.
                apn = BITMAP8.GetBitmap8Array("apn", 32);
                user = BITMAP8.GetBitmap8Array("user", 16);
                pass = BITMAP8.GetBitmap8Array("pass", 16);
                smtp_server = BITMAP8.GetBitmap8Array("smtp_server", 32);
                smtp_port = new BITMAP16("smtp_port");
                smtp_password = BITMAP8.GetBitmap8Array("smtp_password", 16);
                smtp_username = BITMAP8.GetBitmap8Array("smtp_username", 32);

                //
                Add(pin);
                Add(apn);
                Add(user);
                Add(pass);
                Add(smtp_server);
                Add(smtp_port);
                Add(smtp_password);
                Add(smtp_username);
                // SetPrefix runs after all eight members are registered.
                SetPrefix(prefix);
                }
            }//class
        /// <summary>
        /// Gestione impostazioni email
        /// </summary>
        public class Email : GenericStruct
            {
            /// <summary>
            /// Email settings: the 16-bit port first, then two options bytes, then text arrays of
            /// 32, 32, 16, 32 and 16 entries.
            /// </summary>
            public readonly BITMAP16 port;
            public readonly BITMAP8 opzioni1;
            public readonly BITMAP8 opzioni2;
            public readonly BITMAP8[] server;
            public readonly BITMAP8[] mittente;
            public readonly BITMAP8[] mitt_nv;
            public readonly BITMAP8[] user;
            public readonly BITMAP8[] pass;
            public Email()
                {
                port = new BITMAP16("Email.port");
                // The field opzioni1 is registered as "Email.opzioni", while opzioni2 keeps its
                // number.
                opzioni1 = new BITMAP8("Email.opzioni");
                opzioni2 = new BITMAP8("Email.opzioni2");
                server = BITMAP8.GetBitmap8Array("Email.server", 32);
                mittente = BITMAP8.GetBitmap8Array("Email.mittente", 32);
                mitt_nv = BITMAP8.GetBitmap8Array("Email.mitt_nv", 16);
                user = BITMAP8.GetBitmap8Array("Email.user", 32);
                pass = BITMAP8.GetBitmap8Array("Email.pass", 16);
                //
                Add(port);
                Add(opzioni1);
                Add(opzioni2);
                Add(server);
                Add(mittente);
                Add(mitt_nv);
                Add(user);
                Add(pass);
                }
            }//class Email

        /// <summary>
        /// Struttura necessaria al funzionamento di DramevanManager
        /// </summary>
        public class DramevanManager : GenericStruct
            {
            //
            //
            public readonly BITMAP8[] ipA;
            /// <summary>
            /// ipA and ipB hold 32 entries each and are followed by two 16-bit ports, an options
            /// byte and a filler, in that order.
            /// </summary>
            public readonly BITMAP8[] ipB;
            public readonly BITMAP16 portA;
            public readonly BITMAP16 portB;
            public readonly BITMAP8 opzioni;
            public readonly BITMAP8 filler;
            //
            public DramevanManager()
                {
                //
                ipA = BITMAP8.GetBitmap8Array("DramevanManager.ipA", 32);
                ipB = BITMAP8.GetBitmap8Array("DramevanManager.ipB",
                    32);
                portA = new BITMAP16("DramevanManager.portA");
                portB = new BITMAP16("DramevanManager.portB");
                opzioni = new BITMAP8("DramevanManager.opzioni");
                filler = new BITMAP8("DramevanManager.filler");
                //
                Add(ipA);
                Add(ipB);
                Add(portA);
                Add(portB);
                Add(opzioni);
                Add(filler);
                }
            }//class DramevanManager

        /// <summary>
        /// Camera record: ntel_account, three filler bytes, eight TriggerTelecanera records, a
        /// descr matrix and a 16-entry ARCid array.
        /// </summary>
        public class Telecamere : GenericStruct
            {
            //
            public readonly BITMAP8[] FLAG_EVENTI_TELECAMERE_0 =
                {
                BITMAP8_FLAGS.BIT1("EVTEL_TAMPER", ""),
                };
            /// <summary>
            /// Uses the same EVTEL names at the same bit positions as FLAG_EVENTI_AUDIO_1 in
            /// Tastiere_audio. FLAG_EVENTI_TELECAMERE_0, _2 and _3 likewise reuse names and
            /// positions from the audio tables.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_TELECAMERE_1 =
                {
                BITMAP8_FLAGS.BIT0("EVTEL_ACCEN_ON", ""),
                BITMAP8_FLAGS.BIT1("EVTEL_ACCEN_HOME", ""),
                BITMAP8_FLAGS.BIT2("EVTEL_ACCEN_AREA", ""),
                BITMAP8_FLAGS.BIT3("EVTEL_ACCEN_PERI", ""),
                BITMAP8_FLAGS.BIT4("EVTEL_SPEGN_ON", ""),
                BITMAP8_FLAGS.BIT5("EVTEL_SPEGN_HOME", ""),
                BITMAP8_FLAGS.BIT6("EVTEL_SPEGN_AREA", ""),
                BITMAP8_FLAGS.BIT7("EVTEL_SPEGN_PERI", "")
                };
            /// <summary>
            /// Names bits 4 to 6; bits 0 to 3 have no entry here.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_TELECAMERE_2 =
                {
                BITMAP8_FLAGS.BIT4("EVTEL_COD_UTENTE", ""),
                BITMAP8_FLAGS.BIT5("EVTEL_COD_EMERG", ""),
                BITMAP8_FLAGS.BIT6("EVTEL_COD_FALSO", ""),
                };

            /// <summary>
            /// Names bits 0 to 2.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_TELECAMERE_3 =
                {
                BITMAP8_FLAGS.BIT0("EVTEL_DISP_PANIC", ""),
                BITMAP8_FLAGS.BIT1("EVTEL_DISP_MEDIC", ""),
                BITMAP8_FLAGS.BIT2("EVTEL_DISP_FUOCO", ""),
                };
            //
            public readonly BITMAP8 ntel_account;
            public readonly BITMAP8[] filler;
            public readonly TriggerTelecanera[] trg;
            public readonly BITMAP8[][] descr;
            public readonly BITMAP8[] ARCid;
            //
            public Telecamere()
                {
                //
                ntel_account = new BITMAP8("Telecamere.ntel_account");
                filler = BITMAP8.GetBitmap8Array("Telecamere.filler", 3);
                // The array starts with eight null slots. The loop below fills them before
                // Add(trg), so no null is registered.
                trg = new TriggerTelecanera[8];
                // Matrix with dimensions 2 and 50, added as one member after the triggers.
                descr = BITMAP8.GetBitmap8Matrix("Telecamere.descr", 2, 50);
                ARCid = BITMAP8.GetBitmap8Array("Telecamere.ARCid", 16);
                //
                Add(ntel_account);
                Add(filler);
                // The triggers are named "Telecamere.trg.[0]" to "[7]".
                for (int i = 0; i < trg.Length; i++)
                    trg[i] = new TriggerTelecanera("Telecamere.trg.[" + i + "]");
                Add(trg);
                Add(descr);
                Add(ARCid);
                }
            }//class Telecamere

        /// <summary>
        /// Memorizzazioni relative alla gestione dell'INSERITORE DA CPU
        /// </summary>
        public class Inswcpu : GenericStruct
            {
            //
            public readonly BITMAP8[] FLAG_PARAM_2lsb =
                {
                new BITMAP8("INSWCPU_MCMD_ISTANT", "").FromInt(0x00),
                new BITMAP8("INSWCPU_MCMD_SINGOLO", "").FromInt(0x01)
                };
            /// <summary>
            /// Identical to FLAG_PARAM_2lsb. Both hold only 0x00 and 0x01, which fit in bits 0 and
            /// 1, while FLAG_PARAM_MSB names bits 2, 3, 4, 5 and 7, so the tables share no bit and
            /// bit 6 has no name.
            /// </summary>
            public readonly BITMAP8[] FLAG_PARAM_2lsb_FENICE =
                {
                new BITMAP8("INSWCPU_MCMD_ISTANT", "").FromInt(0x00),
                new BITMAP8("INSWCPU_MCMD_SINGOLO", "").FromInt(0x01)
                };
            //
            public readonly BITMAP8[] FLAG_PARAM_MSB =
                {
                BITMAP8_FLAGS.BIT2("bit_INSWCPU_ABIL_CENTR_ACCESA", ""),
                BITMAP8_FLAGS.BIT3("bit_INSWCPU_ACCESS_DISARMED", ""),
                BITMAP8_FLAGS.BIT4("bit_INSWCPU_ABIL_LED_NORM_ACC", ""),
                BITMAP8_FLAGS.BIT5("bit_INSWCPU_ABIL_MEMO_CH_FALSA", ""),
                BITMAP8_FLAGS.BIT7("bit_INSWCPU_ABIL_INSER_EMERG", "")
                };

            //
            public readonly BITMAP8 settori = new BITMAP8("ParamInswcpu.[n].settori");
            /// <summary>
            /// settori, param and accens are registered in that order under "ParamInswcpu.[n].", a
            /// name that differs from the class name.
            /// </summary>
            public readonly BITMAP8 param = new BITMAP8("ParamInswcpu.[n].param");
            public readonly BITMAP8 accens = new BITMAP8("ParamInswcpu.[n].accens");
            //
            public Inswcpu(int array_index)
                {
                this.Add(settori);
                this.Add(param);
                this.Add(accens);
                this.SetArrayIndexInName(array_index);
                }
            }//class Inswcpu


        /// <summary>
        /// Memorizzazioni relative alla gestione dell'AUDIO TASTIERE serializzato
        /// </summary>
        public class Tastiere_audio : GenericStruct
            {
            //
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_0 =
                {
                BITMAP8_FLAGS.BIT0("EVTEL_WATCHDOG", ""),
                BITMAP8_FLAGS.BIT1("EVTEL_TAMPER", ""),
                BITMAP8_FLAGS.BIT2("EVTEL_MANC_RETE", ""),
                BITMAP8_FLAGS.BIT3("EVTEL_BATTERIA", ""),
                BITMAP8_FLAGS.BIT4("EVTEL_AUTOTEST", ""),
                BITMAP8_FLAGS.BIT5("EVTEL_FIRE", ""),
                BITMAP8_FLAGS.BIT6("EVTEL_INTERFER", ""),
                BITMAP8_FLAGS.BIT7("EVTEL_ANOM_SIR", "")
                };
            /// <summary>
            /// FLAG_EVENTI_AUDIO_0 without bit_INTERFER and bit_ANOM_SIR, bits 6 and 7.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_0_FENICE =
                {
                BITMAP8_FLAGS.BIT0("EVTEL_WATCHDOG", ""),
                BITMAP8_FLAGS.BIT1("EVTEL_TAMPER", ""),
                BITMAP8_FLAGS.BIT2("EVTEL_MANC_RETE", ""),
                BITMAP8_FLAGS.BIT3("EVTEL_BATTERIA", ""),
                BITMAP8_FLAGS.BIT4("EVTEL_AUTOTEST", ""),
                BITMAP8_FLAGS.BIT5("EVTEL_FIRE", "")
                };
            /// <summary>
            /// Names all eight bits.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_1 =
                {
                BITMAP8_FLAGS.BIT0("EVTEL_ACCEN_ON", ""),
                BITMAP8_FLAGS.BIT1("EVTEL_ACCEN_HOME", ""),
                BITMAP8_FLAGS.BIT2("EVTEL_ACCEN_AREA", ""),
                BITMAP8_FLAGS.BIT3("EVTEL_ACCEN_PERI", ""),
                BITMAP8_FLAGS.BIT4("EVTEL_SPEGN_ON", ""),
                BITMAP8_FLAGS.BIT5("EVTEL_SPEGN_HOME", ""),
                BITMAP8_FLAGS.BIT6("EVTEL_SPEGN_AREA", ""),
                BITMAP8_FLAGS.BIT7("EVTEL_SPEGN_PERI", "")
                };
            /// <summary>
            /// FLAG_EVENTI_AUDIO_1 without the two _PERI bits, 3 and 7.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_1_FENICE =
                {
                BITMAP8_FLAGS.BIT0("EVTEL_ACCEN_ON", ""),
                BITMAP8_FLAGS.BIT1("EVTEL_ACCEN_HOME", ""),
                BITMAP8_FLAGS.BIT2("EVTEL_ACCEN_AREA", ""),
                BITMAP8_FLAGS.BIT4("EVTEL_SPEGN_ON", ""),
                BITMAP8_FLAGS.BIT5("EVTEL_SPEGN_HOME", ""),
                BITMAP8_FLAGS.BIT6("EVTEL_SPEGN_AREA", "")
                };
            /// <summary>
            /// Names bits 0, 1, 2, 4, 5 and 6; bits 3 and 7 have none.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_2 =
                {
                BITMAP8_FLAGS.BIT0("EVTEL_ESCLUS", ""),
                BITMAP8_FLAGS.BIT1("EVTEL_ANOMALIA_S", ""),
                BITMAP8_FLAGS.BIT2("EVTEL_ANTIMASK", ""),
                BITMAP8_FLAGS.BIT4("EVTEL_COD_UTENTE", ""),
                BITMAP8_FLAGS.BIT5("EVTEL_COD_EMERG", ""),
                BITMAP8_FLAGS.BIT6("EVTEL_COD_FALSO", ""),
                };
            /// <summary>
            /// FLAG_EVENTI_AUDIO_2 without bit_ANOMALIA_S on bit 1.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_2_FENICE =
                {
                BITMAP8_FLAGS.BIT0("EVTEL_ESCLUS", ""),
                BITMAP8_FLAGS.BIT2("EVTEL_ANTIMASK", ""),
                BITMAP8_FLAGS.BIT4("EVTEL_COD_UTENTE", ""),
                BITMAP8_FLAGS.BIT5("EVTEL_COD_EMERG", ""),
                BITMAP8_FLAGS.BIT6("EVTEL_COD_FALSO", ""),
                };  
            /// <summary>
            /// Names bits 0 to 4.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_3 =
                {
                BITMAP8_FLAGS.BIT0("EVTEL_DISP_PANIC", ""),
                BITMAP8_FLAGS.BIT1("EVTEL_DISP_MEDIC", ""),
                BITMAP8_FLAGS.BIT2("EVTEL_DISP_FUOCO", ""),
                BITMAP8_FLAGS.BIT3("EVTEL_LINEA_TEL", ""),
                BITMAP8_FLAGS.BIT4("EVTEL_LINEA_GSM", ""),
                };
            /// <summary>
            /// Holds the same five entries as FLAG_EVENTI_AUDIO_3.
            /// </summary>
            public readonly BITMAP8[] FLAG_EVENTI_AUDIO_3_FENICE =
                {
                BITMAP8_FLAGS.BIT0("EVTEL_DISP_PANIC", ""),
                BITMAP8_FLAGS.BIT1("EVTEL_DISP_MEDIC", ""),
                BITMAP8_FLAGS.BIT2("EVTEL_DISP_FUOCO", ""),
                BITMAP8_FLAGS.BIT3("EVTEL_LINEA_TEL", ""),
                BITMAP8_FLAGS.BIT4("EVTEL_LINEA_GSM", ""),
                };
            //
            public readonly BITMAP8 settori;
            /// <summary>
            /// Four event bytes, matching FLAG_EVENTI_AUDIO_0 to _3 by number, registered after
            /// settori.
            /// </summary>
            public readonly BITMAP8[] eventi;
            //
            public Tastiere_audio()
                {
                settori = new BITMAP8("Tastiere_audio.settori");
                eventi = BITMAP8.GetBitmap8Array("Tastiere_audio.eventi", 4);
                //
                this.Add(settori);
                this.Add(eventi);
                }
            }//class Tastiere_audio


        /// <summary>
        /// Memorizzazioni relative alla gestione del/degli slot di programmazione logica
        /// </summary>
        public class BslotsHeap : GenericStruct
            {
            //
            public readonly BITMAP8[] FLAG_SLOT_OPLOGIC =
                {
                new BITMAP8("SLOT_NOP", "").FromInt(0x00),
                new BITMAP8("SLOT_AND", "").FromInt(0x01),
                new BITMAP8("SLOT_OR", "").FromInt(0x02),
                new BITMAP8("SLOT_XOR", "").FromInt(0x03)
                };
            /// <summary>
            /// The SLOT_C_ values run from 0x01 to 0x15, with gaps at 0x05 to 0x07 and at 0x0F. The
            /// SLOT_E_ values are 0x1D and 0x20 to 0x22. No entry has the value 0x00.
            /// </summary>
            public readonly BITMAP8[] FLAG_SLOT_SEL =
                {
                new BITMAP8("SLOT_C_ZONA_APERTA", "").FromInt(0x01),
                new BITMAP8("SLOT_C_ZONA_CHIUSA", "").FromInt(0x02),
                new BITMAP8("SLOT_C_ZONA_ESCLUSA", "").FromInt(0x03),
                new BITMAP8("SLOT_C_ZONA_INCLUSA", "").FromInt(0x04),
                new BITMAP8("SLOT_C_SETTORE_ON", "").FromInt(0x08),
                new BITMAP8("SLOT_C_SETTORE_HO", "").FromInt(0x09),
                new BITMAP8("SLOT_C_SETTORE_AR", "").FromInt(0x0A),
                new BITMAP8("SLOT_C_SETTORE_PE", "").FromInt(0x0B),
                new BITMAP8("SLOT_C_SETTORE_SPENTO", "").FromInt(0x0C),
                new BITMAP8("SLOT_C_OC_OFF_0", "").FromInt(0x0D),
                new BITMAP8("SLOT_C_OC_NOT_OFF_0", "").FromInt(0x0E),
                new BITMAP8("SLOT_C_FASCIA_ATTIVA", "").FromInt(0x10),
                new BITMAP8("SLOT_C_FASCIA_QUIETE", "").FromInt(0x11),
                new BITMAP8("SLOT_C_ORARIO_MINORE_DI", "").FromInt(0x12),
                new BITMAP8("SLOT_C_ORARIO_MAGGIORE_DI", "").FromInt(0x13),
                new BITMAP8("SLOT_C_DATARIO_MINORE_DI", "").FromInt(0x14),
                new BITMAP8("SLOT_C_DATARIO_MAGGIORE_DI", "").FromInt(0x15),
                new BITMAP8("SLOT_E_WAIT_TIMER_1s", "").FromInt(0x1D),
                new BITMAP8("SLOT_E_OC_ATTIVA", "").FromInt(0x20),
                new BITMAP8("SLOT_E_OC_DISATT", "").FromInt(0x21),
                new BITMAP8("SLOT_E_SCENARIO", "").FromInt(0x22),
                };
            //
            public readonly BITMAP8 oplogic = new BITMAP8("Slots.[n].oplogic");
            /// <summary>
            /// The names start with "Slots.[n]." rather than the class name.
            /// </summary>
            public readonly BITMAP8 sel = new BITMAP8("Slots.[n].sel");
            /// <summary>
            /// The only 16-bit member, registered after the two bytes.
            /// </summary>
            public readonly BITMAP16 obj = new BITMAP16("Slots.[n].obj");
            //
            public BslotsHeap(int array_index)
                {
                this.Add(oplogic);
                this.Add(sel);
                this.Add(obj);
                this.SetArrayIndexInName(array_index);
                }
            }//class BslotsHeap


        /// <summary>
        /// Memorizzazioni relative alla gestione zone cronoterm e pdc
        /// </summary>
        public class ZoneCronotermPdc : GenericStruct
            {
            //
            public readonly BITMAP8 oc_lettura = new BITMAP8("T_zone_cronoterm_pdc.[n].oc_lettura");
            /// <summary>
            /// The initializer names carry a "T_zone_cronoterm_pdc.[n]." template, which the two
            /// constructors treat differently.
            /// </summary>
            public readonly BITMAP8 oc_attuat = new BITMAP8("T_zone_cronoterm_pdc.[n].oc_attuat");
            /// <summary>
            /// With no index, the initializer names are replaced outright. The prefix
            /// "ZoneCronoterm.[n].pdc_0" gives "ZoneCronoterm.[n].pdc_0.oc_lettura", dropping the
            /// template text.
            /// </summary>
            public ZoneCronotermPdc(string prefix)
                {
                //
                this.Add(oc_lettura); this.Add(oc_attuat);
                oc_lettura.Nome = prefix + ".oc_lettura"; oc_attuat.Nome = prefix + ".oc_attuat";
                }
            /// <summary>
            /// Here the prefix goes in front of the existing name instead: the prefix
            /// "ZoneCronoterm.[2]" gives "ZoneCronoterm.[2].T_zone_cronoterm_pdc.[n].oc_lettura".
            /// Then array_index is passed to SetArrayIndexInName.
            /// </summary>
            public ZoneCronotermPdc(string prefix, int array_index)
                {
                //
                this.Add(oc_lettura); this.Add(oc_attuat);
                oc_lettura.Nome = prefix + "." + oc_lettura.Nome; oc_attuat.Nome = prefix + "." + oc_attuat.Nome;
                //
                this.SetArrayIndexInName(array_index);
                }
            }//class ZoneCronotermPdc



        /// <summary>
        /// Memorizzazioni relative alla gestione zone cronoterm e pdc
        /// </summary>
        public class ZoneCronoterm : GenericStruct
            {
            //
            public readonly BITMAP16[] temp;
            /// <summary>
            /// Matrix with dimensions 7 and 6, 42 bytes; temp holds three 16-bit values.
            /// </summary>
            public readonly BITMAP8[][] prog;
            //
            public readonly ZoneCronotermPdc pdc_0;
            public readonly BITMAP8 opzioni;
            public readonly BITMAP8 pdc_zona;
            public readonly ZoneCronotermPdc[] pdc_1_6;
            //
            public ZoneCronoterm(int array_index)
                {
                //
                temp = BITMAP16.GetBitmap16Array("ZoneCronoterm.[n].temp", 3);
                prog = BITMAP8.GetBitmap8Matrix("ZoneCronoterm.[n].prog", 7, 6);
                //
                pdc_0 = new ZoneCronotermPdc("ZoneCronoterm.[n].pdc_0");
                opzioni = new BITMAP8("ZoneCronoterm.[n].opzioni");
                pdc_zona = new BITMAP8("ZoneCronoterm.[n].pdc_zona");
                // An array of six null slots, filled and registered one by one in the loop below.
                pdc_1_6 = new ZoneCronotermPdc[6];
                //
                Add(temp);
                Add(prog);
                Add(pdc_0);
                Add(opzioni);
                Add(pdc_zona);
                // Registration order: temp, prog, pdc_0, opzioni, pdc_zona, then pdc_1_6 entries 0
                // to 5, each added right after it is created.
                for (int i = 0; i < pdc_1_6.Length; i++)
                    {
                    // Each of the six gets the zone's numeric index written into its prefix, with
                    // i as its own index, while pdc_0 keeps the "[n]" placeholder in its name.
                    pdc_1_6[i] = new ZoneCronotermPdc("ZoneCronoterm.[" + array_index + "]", i);
                    Add(pdc_1_6[i]);
                    }
                //
                SetArrayIndexInName(array_index);
                }
            }//class ZoneCronoterm
        }
    }
