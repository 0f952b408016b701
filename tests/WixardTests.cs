/*
 * Drives the customer-programming wizard (`WixardMain`) through its pages for three EEPROM
 * families (types 109, 160 and 176) and checks what it produces. `Avvia` starts a logged-in run
 * that has the panel's default image to import. `Percorso` picks a new customer and panel, sets
 * the answers, and presses Next up to a given page. `Salva` stores the result and reads the image
 * back from `log_eeprom_centrali`. The tests then check the fields in the image, and also cover
 * transfer to a panel on a pty, drafts, the PDF summary, the siren sound and a duplicate user
 * code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaTix;
using CalvaTix.QDB3;
using CoreLib.EEProm;
using Jalranex;
using Jalranex.Class;
using Jalranex.Forms;
using Jalranex.Wixard;
using Xunit;
using QConvert = CalvaTix.QConvert;
using K = Jalranex.Wixard.WixardMain.ValuesKey;

namespace Tests
{
    public class WixardTests
    {
        /// <summary>
        /// Starts the program logged in, with the panels' default images in centrali (imported
        /// from Sync\IN like any update).
        /// </summary>
        static Avvio Avvia(int centrale, EEProm predefinita)
        {
            // The setup writes the login and puts the default image into `Sync/IN` as
            // "Update.<type>.256.default.bin", which the program imports on start.
            return new Avvio(c =>
            {
                QXml xml = new QXml(Path.Combine(c, "Config", "init.xml"));
                xml.SetXmlValue("Operatore.codice", "ADMIN");
                xml.SetXmlValue("Operatore.password", QSecurity.Cifra("NOPASSWORD", "YOUR_PRODUCT_KEY"));
                File.WriteAllBytes(Path.Combine(c, "Sync", "IN", "Update." + centrale + ".256.default.bin"), predefinita.ToByteArray());
                // The summary's files, beside the exe, are read from the working folder.
                string origine = Path.GetDirectoryName(typeof(WixardMain).Assembly.Location);
                // The summary's image and the two `Help` archives are copied from next to the test
                // assembly into the run's folder.
                File.Copy(Path.Combine(origine, "line.png"), Path.Combine(c, "line.png"));
                Directory.CreateDirectory(Path.Combine(c, "Help"));
                File.Copy(Path.Combine(origine, "Help", "wixardpdfdoc.zarc"), Path.Combine(c, "Help", "wixardpdfdoc.zarc"));
                File.Copy(Path.Combine(origine, "Help", "soundsirene.zarc"), Path.Combine(c, "Help", "soundsirene.zarc"));
            });
        }

        static WixardMain ApriWixard(Avvio a)
        {
            Avvio.Clic(a.Attendi<FrmReady>(), "btnWixard");
            return a.Attendi<WixardMain>();
        }

        static string Pagina(WixardMain wix) { return Avvio.Leggi(() => wix.GetValue(K.PageName)); }

        /// <summary>
        /// `PerformClick` acts on the control directly, so callers run it on the UI thread through
        /// `Avvio.Fai`.
        /// </summary>
        static void Avanti(WixardMain wix) { ((Button)Avvio.Trova(wix, "btnNext")).PerformClick(); }

        /// <summary>
        /// A new customer with the given panel; the answers are set, then Next is pressed on
        /// every page up to the page named (or TRASFERIMENTO). Returns the pages passed.
        /// </summary>
        static List<string> Percorso(WixardMain wix, int centrale, Action<WixardMain> risposte, string fino = "TRASFERIMENTO")
        {
            List<string> pagine = new List<string>();
            Avvio.Fai(wix, () =>
            {
                ((RadioButton)Avvio.Trova(wix, "rdbSI")).Checked = true;
                Avanti(wix);
                Avvio.Trova(wix, "txtNome").Text = "Rossi";
                ComboBox cmb = (ComboBox)Avvio.Trova(wix, "cmbCentrale");
                // The panel is picked by the item text ending, e.g. "(109 / 256)" for type 109. If
                // no item matches, `FindIndex` gives -1 and no panel is selected.
                cmb.SelectedIndex = cmb.Items.Cast<object>().ToList().FindIndex(i => i.ToString().EndsWith("(" + centrale + " / 256)"));
                risposte(wix);
                // A page with tabs takes a Next per tab.
                for (int fermo = 0; Pagina(wix) != fino; fermo = pagine.Last() == Pagina(wix) ? fermo + 1 : 0)
                {
                    Assert.True(fermo < 5, "Next does not leave " + Pagina(wix));
                    pagine.Add(Pagina(wix));
                    Avanti(wix);
                }
            });
            return pagine;
        }

        /// <summary>
        /// One keypad, one sector, the first two inputs of the list as zones, two users, one
        /// phone number (voice, PSTN), no outputs, app or sirens.
        /// </summary>
        static void Risposte(WixardMain wix)
        {
            // One keypad, and zero expansions.
            wix.SetValue(K.NumeroTastiere, "1");
            wix.SetSubValue(K.NumeroTastiereSub, "keyb0", "2");
            wix.SetValue(K.NumeroEspansioni, "0");
            wix.SetValue(K.NumeroSettori, "1");
            // Only inputs 0 and 1 are enabled as zones. Input 2 stays off, which the 109 test
            // checks.
            wix.SetSubValue(K.ZoneEnable, "enable_0", "1");
            wix.SetSubValue(K.ZoneEnable, "enable_1", "1");
            wix.SetSubValue(K.ZoneName, "name_0", "Ingresso");
            wix.SetSubValue(K.ZoneName, "name_1", "Cucina");
            wix.SetValue(K.UtentiNum, "2");
            wix.SetSubValue(K.UtentiNomi, "user_0", "Mario");
            wix.SetSubValue(K.UtentiNomi, "user_1", "Anna");
            // Two different six-digit codes. The duplicate-code test overwrites `code_1` to make
            // them equal.
            wix.SetSubValue(K.UtentiCodici, "code_0", "123456");
            wix.SetSubValue(K.UtentiCodici, "code_1", "654321");
            wix.SetValue(K.TelefonicoEnable, "1");
            wix.SetValue(K.TelefonicoPstn, "1");
            wix.SetValue(K.TelefonicoNum, "1");
            wix.SetSubValue(K.TelParam, "num0", "0612345678");
            wix.SetSubValue(K.TelParam, "proto0", "VOC");
            // Four digits. The saved image holds them left-padded to six, "004321".
            wix.SetValue(K.Installatore, "4321");
        }

        /// <summary>
        /// Saves the programming from the last page and returns the image stored with it, with
        /// its sensor data.
        /// </summary>
        static T Salva<T>(Avvio a, WixardMain wix, T eeprom) where T : EEProm
        {
            // The image and its sensor data are read from the first row of `log_eeprom_centrali`
            // with Type 2. `FromBase64String` must succeed for the test to go on.
            Avvio.Clic(wix, "btnSave");
            a.ChiudiMessaggio("Programmazione salvata");
            using (QDB q = new QDB())
            {
                q.SetQuery("select EEprom, SensoriList from log_eeprom_centrali where Type=2");
                Assert.True(eeprom.FromBase64String(q.GetRecordString(0, 0)));
                eeprom.SetDatiSensori(CoreLib.Class.Utils.DictIntByteArrayFromString(q.GetRecordString(0, 1)));
            }
            return eeprom;
        }

        /// <summary>
        /// The terminal (`mors_`) the wizard assigned to a zone, or 0 if it is missing or not a
        /// number.
        /// </summary>
        static int Mors(WixardMain wix, int zona) { return Avvio.Leggi(() => QConvert.GetIntOrZero(wix.GetSubValue(K.ZoneInfo, "mors_" + zona))); }

        [Fact]
        public void Xtream_il_percorso_finisce_in_un_immagine_con_zone_nomi_utenti_e_numeri()
        {
            using (Avvio a = Avvia(109, Xtream.XtreamClass.GetEEpromXtream(109, 256)))
            {
                WixardMain wix = ApriWixard(a);
                // On top of the common answers, one pulse output of 1 min 30 s. The assertion on
                // `ss_0` checks that the value 30 was kept through the output-times page.
                List<string> pagine = Percorso(wix, 109, w =>
                {
                    Risposte(w);
                    // One pulse output of 1:30; its page keeps the seconds it opens with.
                    w.SetValue(K.OCAbilitazione, "1");
                    w.SetValue(K.OCNum, "1");
                    w.SetSubValue(K.OCTempi, "type_0", "1");
                    w.SetSubValue(K.OCTempi, "mm_0", "1");
                    w.SetSubValue(K.OCTempi, "ss_0", "30");
                });
                Assert.Contains("ANAGRAFICA", pagine);
                Assert.Contains("ZONE_TYPE2", pagine);
                Assert.Contains("INSTALLATORE", pagine);
                Assert.Contains("OC_TEMPI", pagine);
                Assert.Equal("30", Avvio.Leggi(() => wix.GetSubValue(K.OCTempi, "ss_0")));

                Xtream.EEprom.XtreamEEprom e = Salva(a, wix, Xtream.XtreamClass.GetEEpromXtream(109, 256));
                Xtream.Class.GestoreZone.PosizioniZona perif = Xtream.Class.GestoreZone.PosizioniZona.Perif;
                // The enabled second zone gets the physical address of its terminal in peripheral
                // position.
                Assert.Equal(Xtream.Class.GestoreZone.GetIndirizzoFisico(perif, 0, Mors(wix, 1), false), e.dati_zona[1].zona_fisica.IntValue);
                // The third zone was left disabled and holds 65535 as its physical address.
                Assert.Equal(65535, e.dati_zona[2].zona_fisica.IntValue);
                Assert.Equal("Cucina", BITMAP8.GetAsciiString(e.stringhe_person.zona[1]).Trim());
                Assert.Equal("654321", BITMAP8.GetCrossNibbleNumericString(e.codici_utente.utente[1].cifre));
                Assert.Equal("0612345678", BITMAP8.GetCrossNibbleNumericString(e.ntel[0].numero));
                Assert.Equal("004321", BITMAP8.GetCrossNibbleNumericString(e.codici_servizio.installatore.cifre));
            }
        }

        [Fact]
        public void Capture_il_percorso_finisce_in_un_immagine_Bik3_con_zone_nomi_utenti_e_numeri()
        {
            using (Avvio a = Avvia(160, Bik3.Bik3Class.GetEEpromCapture(160, 256)))
            {
                WixardMain wix = ApriWixard(a);
                List<string> pagine = Percorso(wix, 160, Risposte);
                Assert.Contains("ATTIVATORI", pagine);
                Assert.Contains("CHIAVI_TAG", pagine);

                Bik3.EEprom.Bik3EEprom e = Salva(a, wix, Bik3.Bik3Class.GetEEpromCapture(160, 256));
                // On this family the zone's address is computed for the panel-board position.
                Assert.Equal(Bik3.Class.GestoreZone.GetIndirizzoFisico(Bik3.Class.GestoreZone.PosizioniZona.CENTRALE, 0, Mors(wix, 1), false), e.zona[1].zona_fisica.IntValue);
                Assert.Equal("Ingresso", BITMAP8.GetAsciiString(e.stringhe.zona[0]).Trim());
                Assert.Equal("654321", BITMAP8.GetCrossNibbleNumericString(e.codice_utente.utente[1].cifre));
                Assert.Equal("0612345678", BITMAP8.GetCrossNibbleNumericString(e.tel_numero[0]));
            }
        }

        /// <summary>
        /// The first input of a Raptor's list is its first wireless sensor, so its page asks the
        /// sensor's model, which goes into the sensor data.
        /// </summary>
        [Fact]
        public void Raptor_il_percorso_finisce_in_un_immagine_con_zone_sensore_radio_utenti_e_numeri()
        {
            using (Avvio a = Avvia(176, Raptor.RaptorClass.GetEEpromRaptor(176, 256)))
            {
                WixardMain wix = ApriWixard(a);
                List<string> pagine = Percorso(wix, 176, w =>
                {
                    Risposte(w);
                    w.SetSubValue(K.SensType, "type_1", "2");
                });
                Assert.Contains("ZONE_WIRELESS_PARAM", pagine);

                Raptor.EEprom.RaptorEEprom e = Salva(a, wix, Raptor.RaptorClass.GetEEpromRaptor(176, 256));
                Raptor.Class.GestoreZone.PosizioniZona sensore = Raptor.Class.GestoreZone.PosizioniZona.Sensore;
                Assert.Equal(Raptor.Class.GestoreZone.GetIndirizzoFisico(sensore, 0, Mors(wix, 0), false), e.zona[0].zona_fisica.IntValue);
                // The sensor data is indexed by terminal minus one. For example, terminal 1 reads
                // index 0, which holds the model 2 set for the first sensor.
                Assert.Equal(2, e.GetDatiSensoriAsArray()[Mors(wix, 0) - 1]);
                Assert.Equal("Cucina", BITMAP8.GetAsciiString(e.stringhe.zona[1]).Trim());
                Assert.Equal("123456", BITMAP8.GetCrossNibbleNumericString(e.codice_utente.utente[0].cifre));
                Assert.Equal("0612345678", BITMAP8.GetCrossNibbleNumericString(e.tel_numero[0]));
            }
        }

        /// <summary>
        /// "SALVA e Trasferisci" with the panel stand-in on a pty that WMI's stand-in lists
        /// (WMI_PORTE) with the programmer's USB id of init.xml: the wizard finds it, writes the
        /// image into the panel, which held its default, and saves what it wrote.
        /// </summary>
        [Fact]
        public void SALVA_e_Trasferisci_scrive_l_immagine_nella_centrale_sulla_porta_USB()
        {
            Xtream.EEprom.XtreamEEprom predefinita = Xtream.XtreamClass.GetEEpromXtream(109, 256);
            // A unique path for the pty. `WMI_PORTE` lists it with the programmer's USB id, which
            // is how the wizard finds the port; the variable is cleared in `finally`.
            string porta = Path.Combine(Path.GetTempPath(), "usb" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("WMI_PORTE", porta + "=USB\\VID_1209&PID_0001\\PROG01");
            try
            {
                using (Avvio a = Avvia(109, predefinita))
                {
                    WixardMain wix = ApriWixard(a);
                    Percorso(wix, 109, Risposte);
                    // The wizard opens the session with EEPROM version 512 (its unset sync version).
                    string centrale = "-tipo 109 -versione 512 -cliente " + int.Parse(Avvio.Leggi(() => wix.GetValue(K.CodiceCliente)));
                    using (CentraleSuPty c = new CentraleSuPty(centrale, d => File.WriteAllBytes(d + "/centrale.bin", predefinita.ToByteArray()), porta))
                    {
                        Avvio.Clic(wix, "btnTransfer");
                        // Only the row with a sync timestamp is read back, i.e. the image saved
                        // after the transfer.
                        a.ChiudiMessaggio("Programmazione salvata");
                        Xtream.EEprom.XtreamEEprom e = Xtream.XtreamClass.GetEEpromXtream(109, 256);
                        using (QDB q = new QDB())
                        {
                            q.SetQuery("select EEprom from log_eeprom_centrali where Type=2 and TimestampSincronizzazione<>''");
                            Assert.True(e.FromBase64String(q.GetRecordString(0, 0)));
                        }
                        // The image written must differ from the default the panel held, and must
                        // equal the panel's `centrale.bin` afterwards.
                        Assert.NotEqual(predefinita.ToByteArray(), e.ToByteArray());
                        Assert.Equal(e.ToByteArray(), File.ReadAllBytes(c.Cartella + "/centrale.bin"));
                    }
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("WMI_PORTE", null);
            }
        }

        [Fact]
        public void Una_bozza_salvata_torna_con_le_sue_risposte_scegliendo_il_cliente()
        {
            using (Avvio a = Avvia(109, Xtream.XtreamClass.GetEEpromXtream(109, 256)))
            {
                WixardMain wix = ApriWixard(a);
                // The walk stops at SETTORI, and the draft is saved from there.
                Percorso(wix, 109, Risposte, "SETTORI");
                Avvio.Clic(wix, "btnSaveBozza");
                a.ChiudiMessaggio("Programmazione salvata");
                // Returns to READY so the home screen's wizard button can open a new wizard.
                Avvio.Fai(wix, () => FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.READY));

                wix = ApriWixard(a);
                Avvio.Fai(wix, () =>
                {
                    ((RadioButton)Avvio.Trova(wix, "rdbNo")).Checked = true;
                    Avanti(wix);
                    ((ListView)Avvio.Trova(wix, "lstCustomer")).Items[0].Selected = true;
                    Avanti(wix);
                    Avanti(wix);
                });
                Assert.Equal("TASTIERE", Pagina(wix));
                Assert.Equal("654321", Avvio.Leggi(() => wix.GetSubValue(K.UtentiCodici, "code_1")));
                Assert.Equal("0612345678", Avvio.Leggi(() => wix.GetSubValue(K.TelParam, "num0")));
            }
        }

        /// <summary>
        /// Returns the raw bytes of the page's only XObject. `Single` throws if the page has none
        /// or more than one.
        /// </summary>
        static byte[] Immagine(PdfSharp.Pdf.PdfPage pagina)
        {
            PdfSharp.Pdf.PdfDictionary xobj = pagina.Resources.Elements.GetDictionary("/XObject");
            return ((PdfSharp.Pdf.PdfDictionary)((PdfSharp.Pdf.Advanced.PdfReference)xobj.Elements.Values.Single()).Value).Stream.UnfilteredValue;
        }

        [Fact]
        public void Il_riepilogo_stampa_un_pdf_con_le_sue_pagine_e_i_manuali()
        {
            using (Avvio a = Avvia(109, Xtream.XtreamClass.GetEEpromXtream(109, 256)))
            {
                WixardMain wix = ApriWixard(a);
                Percorso(wix, 109, Risposte, "RIEPILOGO");
                Avvio.Fai(wix, () => ((Button)Avvio.Trova(wix, "btnPrintPDF")).PerformClick());

                string pdf = Directory.GetFiles(Path.Combine(a.cartella, "Pdf"), "*.pdf").Single();
                using (PdfSharp.Pdf.PdfDocument doc = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
                {
                    // Three pages of summary, then a manual per device: keypad A500, zone wiring, PSTN, GSM.
                    Assert.Equal(7, doc.PageCount);
                    // Each summary page is one 96 dpi RGB image, each its own; the first holds the
                    // customer's data and the answers below the header (from 120 px to the footer).
                    byte[][] pagine = Enumerable.Range(0, 3).Select(p => Immagine(doc.Pages[p])).ToArray();
                    int scuri = 0;
                    // Steps three bytes at a time and checks the first byte of each pixel,
                    // assuming rows of 790 px. This covers rows 120 to 999, 880 × 790 = 695,200
                    // pixels, of which more than 500 must be dark.
                    for (int i = 120 * 790 * 3; i < 1000 * 790 * 3; i += 3)
                        if (pagine[0][i] < 128) scuri++;
                    Assert.True(scuri > 500, "pixel scuri: " + scuri);
                    // The three pages' images are compared by their Base64 text. Three distinct
                    // values means no page repeats another.
                    Assert.Equal(3, pagine.Select(Convert.ToBase64String).Distinct().Count());
                }
            }
        }

        /// <summary>
        /// "Riproduci suono" on a wired siren's tab takes the chosen sound out of
        /// Help\soundsirene.zarc and plays it: ALSA's default output is a file that records it.
        /// </summary>
        [Fact]
        public void Il_suono_scelto_per_una_sirena_cablata_si_ascolta()
        {
            using (Avvio a = Avvia(109, Xtream.XtreamClass.GetEEpromXtream(109, 256)))
            {
                string suonato = Path.Combine(a.cartella, "suonato.raw");
                // Sends ALSA's default output to a file, with a null device as the playback end,
                // so that a played sound leaves bytes in `suonato.raw`.
                File.WriteAllText(Path.Combine(a.cartella, "asound.conf"), "pcm.!default { type file slave.pcm { type null } file \"" + suonato + "\" format \"raw\" }");
                // Set before the wizard opens, so it is in place when the sound is played. It is
                // cleared in `finally` so it does not affect later tests.
                Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(a.cartella, "asound.conf"));
                try
                {
                    WixardMain wix = ApriWixard(a);
                    Percorso(wix, 109, w =>
                    {
                        Risposte(w);
                        w.SetValue(K.SireneEnable, "1");
                        w.SetValue(K.SireneNum, "1");
                        w.SetValue(K.SireneEnableSound, "1");
                    }, "SIRENE_SOUND_PARAM");
                    // The sound button is the only `Button` on the first siren tab.
                    Avvio.Fai(wix, () => ((TabControl)Avvio.Trova(wix, "tabSireneInfo")).TabPages[0].Controls.OfType<Button>().Single().PerformClick());
                    // Polls for up to 100 × 100 ms = 10 s for a non-empty recording.
                    for (int i = 0; i < 100 && !(File.Exists(suonato) && new FileInfo(suonato).Length > 0); i++) Thread.Sleep(100);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", null);
                }
                Assert.True(File.Exists(suonato) && new FileInfo(suonato).Length > 0);
            }
        }

        [Fact]
        public void Un_codice_utente_uguale_a_un_altro_non_lascia_proseguire()
        {
            using (Avvio a = Avvia(109, Xtream.XtreamClass.GetEEpromXtream(109, 256)))
            {
                WixardMain wix = ApriWixard(a);
                Percorso(wix, 109, w =>
                {
                    Risposte(w);
                    // The second user's code is made equal to the first user's.
                    w.SetSubValue(K.UtentiCodici, "code_1", "123456");
                }, "UTENTI_CODICI");
                // Next is pressed once more on the codes page. The wizard must stay there with
                // Next disabled.
                Avvio.Fai(wix, () => Avanti(wix));
                Assert.Equal("UTENTI_CODICI", Pagina(wix));
                Assert.False((bool)wix.Invoke((Func<bool>)(() => Avvio.Trova(wix, "btnNext").Enabled)));
            }
        }
    }
}
