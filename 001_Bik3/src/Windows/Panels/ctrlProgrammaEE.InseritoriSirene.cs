/*
 * Event handlers for one panel of the EEPROM programming control, covering inserters, A600
 * keypads, DHCP, sirens, cameras and home-automation inputs. They copy bits and nibbles between
 * the shared `eeprom` object and the on-screen controls through the Fill helpers. Checkbox
 * handlers write straight into `eeprom`, and in monitor mode they also colour the edited row and
 * queue the changed bitmaps with `AddToSync`. Selecting an item in a list reloads the detail
 * controls for that index. The siren test plays an mp3 extracted from a zip archive, and a timer
 * closes the player after a few seconds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CoreLib.EEProm;
using CoreLib.Class;
using System.IO;
using System.IO.Ports;
using Bik3.Class;
using Bik3.EEprom;
using Bik3.MyUserControls;
using ICSharpCode.SharpZipLib.Zip;

namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl, PreShowMethod
    {
        private void chkLstInseritori_SelectedIndexChanged(object sender, EventArgs e)
        {

            // With no selection, SelectedIndex is -1, which cannot be used to index `inswcpu`, so
            // the handler stops here.
            if (this.chkLstInseritori.SelectedIndex < 0)
                return;

            int indice = this.chkLstInseritori.SelectedIndex;
            // The detail panel is editable only while the selected inserter is checked.
            this.pnlInseritori.Enabled = this.chkLstInseritori.GetItemChecked(indice);
            List<BITMAP64> LstFilterSet = new List<BITMAP64>();

            // Builds one filter entry per sector, each with only bit i set, so the check list maps
            // item i to sector i in the inserter's `settori` bitmap.
            for (int i = 0; i < Bik3EEprom.MAX_SETTORI; i++)
            {
                string name = eeprom.GetNomeSettore(i);
                // An asterisk marks the sectors that are currently active, for example a sector 3
                // named "Uffici" becomes "Uffici*".
                if (eeprom.IsSettoreAttivo(i))
                    name += "*";
                BITMAP64 bfs = new BITMAP64("", name);
                bfs.SetAt(i, true);
                LstFilterSet.Add(bfs);
            }

            // The sector list built above becomes the set of check items for the selected
            // inserter's sector bitmap.
            FillCheckListBox(this.chkLstSettIns, eeprom.inswcpu[indice].settori, LstFilterSet.ToArray());

            // Fenice panels use a different set of option labels for the two low bits of `param`,
            // and mask 0x0003 limits the combo to those bits. Both label sets come from
            // `inswcpu[0]`, and they are reused for every inserter.
            if (!this.isFenice())
                FillComboBox(this.cmbOpzIns, eeprom.inswcpu[indice].param, eeprom.inswcpu[0].FLAG_PARAM_2lsb, true, 0x0003);
            else
                FillComboBox(this.cmbOpzIns, eeprom.inswcpu[indice].param, eeprom.inswcpu[0].FLAG_PARAM_2lsb_FENICE, true, 0x0003);

            // The remaining flag options of the same `param` byte are shown as a check list.
            FillCheckListBox(this.chkLstOpzIns, eeprom.inswcpu[indice].param, eeprom.inswcpu[0].FLAG_PARAM_MSB);

            // Bit positions in `accens` are ON 0, HO 1, AR 2, PE 3 and off 4. The calls are not in
            // bit order, so AR uses bit 2 and HO uses bit 1.
            FillCheckBox(this.chkAccInsON, eeprom.inswcpu[indice].accens, 0);
            FillCheckBox(this.chkAccInsAR, eeprom.inswcpu[indice].accens, 2);
            FillCheckBox(this.chkAccInsHO, eeprom.inswcpu[indice].accens, 1);
            FillCheckBox(this.chkAccInsPE, eeprom.inswcpu[indice].accens, 3);
            FillCheckBox(this.chkAccInsSPEGN, eeprom.inswcpu[indice].accens, 4);
            // The linked output number is bounded between 0 and MAX_OC.
            FillNumericUD(this.numAccInsOC1, eeprom.inswcpu_oc[indice], 0, Bik3EEprom.MAX_OC, false);
        }

        private void lstAttA600_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only when an item is selected, because the key of the selected item indexes
            // `tastiere`.
            if (lstAttA600.SelectedItem == null)
                return;
            // The item key is the keypad index, not the list position.
            int v = (int)((Utils.CmbItem)lstAttA600.SelectedItem).chiave;
            BITMAP8[] lstModo = new BITMAP8[2] { new BITMAP8("", _TL("Codice utente")), new BITMAP8("", _TL("Singolo")) };
            lstModo[0].IntValue = 0;
            lstModo[1].IntValue = 1;
            // Mode values 0 and 1 with mask 1 put the mode in bit 0 of `abil[2]`, so the other
            // bits of that byte keep their values.
            FillComboBox(this.cmbAttA600Modo, eeprom.tastiere[v].abil[2], lstModo, true, 1);
        }

        private void chkXWeb_DhcpChecked(object sender, EventArgs e)
        {
            // With DHCP on, the static TCP fields are disabled, and the choice is written into
            // `eeprom` at once as 1 or 0.
            this.grpTcp.Enabled = !this.chkDhcp.Checked;
            if (this.chkDhcp.Checked)
                eeprom.xethernet.dhcp.IntValue = 1;
            else
                eeprom.xethernet.dhcp.IntValue = 0;
        }

        private void chkSireneAbil_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so the new value has to be read from
            // `e.NewValue` rather than from the list.
            if (e.Index >= 0)
            {
                if (e.NewValue == CheckState.Checked)
                {
                    // The item index is the bit index in `bmp_sirene`, so checking item 2 sets bit
                    // 2.
                    eeprom.param_gen.bmp_sirene.SetAt(e.Index, true);
                }
                else
                {
                    eeprom.param_gen.bmp_sirene.SetAt(e.Index, false);
                    // Disabling a siren also locks its property group, matching the rule in the
                    // SelectedIndexChanged handler below.
                    this.grpSireneProp.Enabled = false;
                }
                // In monitor mode the edited row is coloured and the whole siren bitmap is queued
                // for sync.
                if (monitor_mode)
                {
                    ((QCheckedListBox)sender).SetColoreRiga(e.Index, brush_modify);
                    AddToSync(eeprom.param_gen.bmp_sirene, this.chkSireneAbil);
                }
            }
        }

        private void chkSireneAbil_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The group is first enabled and then disabled again unless the selected siren is
            // checked and its settings are loaded.
            grpSireneProp.Enabled = true;
            if (this.chkSireneAbil.SelectedIndex >= 0 && this.chkSireneAbil.GetItemChecked(this.chkSireneAbil.SelectedIndex))
                LoadCurrentSirena();
            else
                this.grpSireneProp.Enabled = false;
        }


        /// <summary>
        /// Loads every property control for the selected siren. The list index serves as the siren
        /// index in the tamper, fire and antimask bitmaps and in `tempi.sirene` and `param_sirene`.
        /// </summary>
        private void LoadCurrentSirena()
        {
            // The bounds check below guards every array access that follows.
            int oc_index = this.chkSireneAbil.SelectedIndex;
            if (oc_index >= 0 && this.chkSireneAbil.SelectedItem != null)
            {
                Utils.CmbItem itm = (Utils.CmbItem)this.chkSireneAbil.SelectedItem;
                // aggiorno tutti i campi dove segnalare led e rele
                FillCheckBox(this.chkSirTamper, eeprom.tamper.sirene, oc_index);
                // Each alarm type has one bit per siren, and the bit for this siren is shown in
                // its checkbox.
                FillCheckBox(this.chkSirFire, eeprom.fire.sirene, oc_index);
                FillCheckBox(this.chkSirAntimask, eeprom.antimask.sirene, oc_index);

                // aggiorno tutti i campi tempo
                this.qTimeTempoSirena.DisattivaBistabile();
                // `DisattivaBistabile` is called before the siren's time bitmap is assigned to the
                // time editor.
                this.qTimeTempoSirena.AssignBitmap(eeprom.tempi.sirene[oc_index]);
                // aggiorno parametri
                BITMAP8[] tMaxPerc = new BITMAP8[2] {
							(BITMAP8)(new BITMAP8("", _TL("Max 5 in 24H"))).FromInt(0),
							(BITMAP8)(new BITMAP8("", _TL("Illimitato"))).FromInt(1)
						};
                // The values of these option lists are stored as built here and then passed to the
                // combos with the masks given in the calls below.
                BITMAP8[] llSegueStatoLed = new BITMAP8[3] {
							(BITMAP8)(new BITMAP8("", _TL("Segue stato allarme"))).FromInt(0),
							(BITMAP8)(new BITMAP8("", _TL("40 minuti o ripristino da STC"))).FromInt(0x11),
							(BITMAP8)(new BITMAP8("", _TL("Ripristino da STC"))).FromInt(0x22)
						};
                BITMAP8[] lledRed = new BITMAP8[4] {
							(BITMAP8)(new BITMAP8("", _TL("Led Rosso segue ingr. STC"))).FromInt(0),
							(BITMAP8)(new BITMAP8("", _TL("Cambio di stato con 1 beep"))).FromInt(1),
							(BITMAP8)(new BITMAP8("", _TL("Cambio di stato con 1 beep e Led Rosso"))).FromInt(2),
							(BITMAP8)(new BITMAP8("", _TL("Beep e Led Rosso disabilitati"))).FromInt(3)
						};
                BITMAP8[] lledGreen = new BITMAP8[4] {
							(BITMAP8)(new BITMAP8("", _TL("Led Rosso segue ingr. LED"))).FromInt(0),
							(BITMAP8)(new BITMAP8("", _TL("Suono alternativo allo sbilanc."))).FromInt(1),
							(BITMAP8)(new BITMAP8("", _TL("Led Verde a stato e Suono alternativo allo sbilanc."))).FromInt(2),
							(BITMAP8)(new BITMAP8("", _TL("Allo sbilanciamento, il Led Rosso ripete l'ultima segnalazione"))).FromInt(3)
						};
                // Cadence options for the high nibble of byte 5.
                BITMAP8[] ledGreenBeep = new BITMAP8[6] {
							(BITMAP8)(new BITMAP8("", _TL("A stato"))).FromInt(0),
							(BITMAP8)(new BITMAP8("", _TL("Simile a Flash"))).FromInt(0x11),
							(BITMAP8)(new BITMAP8("", _TL("5 lampeggi veloci"))).FromInt(0x22),
							(BITMAP8)(new BITMAP8("", _TL("1 impulso"))).FromInt(0x33),
							(BITMAP8)(new BITMAP8("", _TL("5 impulsi veloci allo sbilanciamento e 1 impulso al ribilanciamento"))).FromInt(0x44),
							(BITMAP8)(new BITMAP8("", _TL("Led Rosso: lampeggi a frequenza diversa - Led Verde a stato"))).FromInt(0x55)
						};
                // Sound levels use the high nibble: entry i is labelled i+1 and has value i<<4, so
                // label "3" stores 0x20.
                BITMAP8[] llevBip = new BITMAP8[8];
                for (int i = 0; i < 8; i++)
                {
                    llevBip[i] = new BITMAP8("", (i + 1).ToString());
                    llevBip[i].IntValue = i << 4;
                }

                // Byte 1 holds two fields: the limit option (0 or 1) in the low nibble and the
                // sound level in the high nibble. The masks let the two combos share the same
                // byte.
                FillComboBox(this.cmbSirPar1, eeprom.param_sirene[oc_index][1], tMaxPerc, true, 0x0F);
                FillComboBox(this.cmbSirParTon1, eeprom.param_sirene[oc_index][1], llevBip, true, 0xF0);
                // Byte 2 holds a number from 1 to 8 in its low nibble (mask 0x0F) and the flash
                // mode in its high nibble.
                FillNumericUD(this.numSirParTon2, eeprom.param_sirene[oc_index][2], 1, 8, 0x0F, 0, true);
                FillComboBox(this.cmbSirParFlash, eeprom.param_sirene[oc_index][2], llSegueStatoLed, true, 0xF0);
                // Byte 3 holds the red LED mode in its low nibble and three single flags in bits
                // 4, 5 and 6.
                FillComboBox(this.cmbSirParStc, eeprom.param_sirene[oc_index][3], lledRed, true, 0x0F);
                FillCheckBox(this.chkSirPar1, eeprom.param_sirene[oc_index][3], 4);
                FillCheckBox(this.chkSirPar2, eeprom.param_sirene[oc_index][3], 5);
                FillCheckBox(this.chkSirPar3, eeprom.param_sirene[oc_index][3], 6);
                // Byte 4 holds the LED mode in its low nibble and a second sound level in its high
                // nibble.
                FillComboBox(this.cmbSirParLed, eeprom.param_sirene[oc_index][4], lledGreen, true, 0x0F);
                FillComboBox(this.cmbSirParLivSon, eeprom.param_sirene[oc_index][4], llevBip, true, 0xF0);
                // Byte 5 holds the duration, from 1 to 8, in its low nibble and the cadence in its
                // high nibble.
                FillNumericUD(this.numSirParDurata, eeprom.param_sirene[oc_index][5], 1, 8, 0x0F, 0, true);
                FillComboBox(this.cmbSirParCadenza, eeprom.param_sirene[oc_index][5], ledGreenBeep, true, 0xF0);
            }
        }

        /// <summary>
        /// Opens the red LED dialog modally for the selected siren. The dialog is translated and
        /// skinned before it is shown, and it works on the shared `eeprom`.
        /// </summary>
        private void btnSirCfgLedR_Click(object sender, EventArgs e)
        {
            int oc_index = this.chkSireneAbil.SelectedIndex;
            FrmConfLedSirena frmconf = new FrmConfLedSirena(eeprom, oc_index, FrmConfLedSirena.TipoLedSirena.RED);
            Bik3Class.mainP.GestoreLingua.TranslateForm(frmconf, 160);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frmconf);
            frmconf.ShowDialog();
            if (monitor_mode)
            {
                Control c = (Control)sender;
                // Only after the dialog closes is the siren index mapped to its logical output,
                // and that output's data is queued for sync with the button as the source.
                int oc_num = frmconf.GetNumeroOcFromNumeroSierna(oc_index, FrmConfLedSirena.TipoLedSirena.RED);
                SyncLedSirena(oc_num, c);
            }
        }

        /// <summary>
        /// The green LED dialog is the same as the red one; only the LED type passed to the dialog
        /// and to the output lookup changes.
        /// </summary>
        private void btnSirCfgLedG_Click(object sender, EventArgs e)
        {
            int oc_index = this.chkSireneAbil.SelectedIndex;
            FrmConfLedSirena frmconf = new FrmConfLedSirena(eeprom, oc_index, FrmConfLedSirena.TipoLedSirena.GREEN);
            Bik3Class.mainP.GestoreLingua.TranslateForm(frmconf, 160);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frmconf);
            frmconf.ShowDialog();
            if (monitor_mode)
            {
                Control c = (Control)sender;
                int oc_num = frmconf.GetNumeroOcFromNumeroSierna(oc_index, FrmConfLedSirena.TipoLedSirena.GREEN);
                SyncLedSirena(oc_num, c);
            }
        }

        /// <summary>
        /// Queues every piece of data that belongs to one logical output for sync: its name
        /// strings, each parameter bitmap, its sectors, its time and its physical output mapping,
        /// all tagged with the control that caused the change.
        /// </summary>
        private void SyncLedSirena(int numOcLogico, Control ctrSrc)
        {
            Bik3.EEprom.CustomBitmaps.Oc cur_oc = eeprom.oc[numOcLogico];
            foreach (BITMAP_N b in eeprom.stringhe.oc[numOcLogico])
            {
                this.AddToSync(b, ctrSrc);
            }
            foreach (BITMAP_N b in cur_oc.param)
            {
                this.AddToSync(b, ctrSrc);
            }
            this.AddToSync(cur_oc.settori, ctrSrc);
            this.AddToSync(cur_oc.tempo, ctrSrc);
            this.AddToSync(cur_oc.oc_fisico, ctrSrc);
        }

        private void btnTestSoundSirena_Click(object sender, EventArgs e)
        {
            try
            {
                int oc_index = this.chkSireneAbil.SelectedIndex;
                // The sound level is the high nibble of param byte 1, plus one. For example, 0x21
                // gives 2+1=3 and plays "suono3.mp3". Values whose high nibble is 8 or more fall
                // outside 1 to 8, so nothing plays.
                int son = (eeprom.param_sirene[oc_index][1].IntValue >> 4) + 1;
                if (son >= 1 && son <= 8)
                {
                    string fname = "suono" + son.ToString() + ".mp3";
                    string zipsnd = @".\Help\soundsirene.zarc";
                    String tmp_dir = @".\Help\TmpSound\";
                    // Extracted files go into a temporary folder under Help, which is created on
                    // first use.
                    if (!Directory.Exists(tmp_dir))
                        Directory.CreateDirectory(tmp_dir);

                    // If a sound is already playing, the click stops it and does not start
                    // another, so the button toggles between play and stop.
                    if (mp3P != null)
                    {
                        try
                        {
                            mp3P.Close();
                            mp3P = null;
                            if (t_close != null)
                            {
                                t_close.Stop();
                                t_close.Dispose();
                                t_close = null;
                            }

                        }
                        catch { }
                        // Returning here also skips playback, so a second click only stops the
                        // current sound.
                        return;

                    }
                    // The result of the extraction is not checked; if the file is missing, `Open`
                    // or `Play` may throw, and the outer catch only logs it to the console.
                    mp3P = new Mp3Player();

                    GetMp3FromZip(zipsnd, tmp_dir, fname);
                    mp3P.Open(tmp_dir + fname);
                    mp3P.Play(false);
                    // The timer closes the player after 8000 ms, which makes the sample stop after
                    // about eight seconds.
                    t_close = new Timer();
                    t_close.Interval = 8000;
                    t_close.Tick += new EventHandler(t_close_Tick);
                    t_close.Start();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Sound mp3 error: " + ex.Message);
            }
        }

        /// <summary>
        /// Stops the player when the timer fires and disposes the timer that raised the event. Any
        /// error during closing is ignored.
        /// </summary>
        void t_close_Tick(object sender, EventArgs e)
        {
            try
            {
                mp3P.Close();
                mp3P = null;
                ((Timer)sender).Stop();
                ((Timer)sender).Dispose();
            }
            catch { }
            
        }


        /// <summary>
        /// Scans the zip entries in order and extracts the first file entry whose name matches
        /// `fname`, ignoring case. It writes the file to `out_dir` plus `fname`, replacing any
        /// existing file. It returns false if the archive is missing, if no entry matches or if any
        /// exception occurs.
        /// </summary>
        private bool GetMp3FromZip(string zipdocfile, string out_dir, string fname)
        {
            try
            {
                if (File.Exists(zipdocfile))
                {
                    // Data is copied in 32 KB blocks until `Read` returns 0. The last write in the
                    // loop has zero length.
                    byte[] data = new byte[32768];
                    ZipInputStream z_in_s = new ZipInputStream(File.OpenRead(zipdocfile));
                    ZipEntry entry = z_in_s.GetNextEntry();
                    while (entry != null)
                    {
                        if (!entry.IsDirectory && entry.Name.ToLower() == fname.ToLower())
                        {
                            using (FileStream stream_out = new FileStream(out_dir + fname, FileMode.Create))
                            {
                                int size;
                                do
                                {
                                    size = z_in_s.Read(data, 0, data.Length);
                                    stream_out.Write(data, 0, size);
                                } while (size > 0);
                            }
                            z_in_s.Close();
                            return true;
                        }
                        entry = z_in_s.GetNextEntry();
                    }
                    z_in_s.Close();
                    return false;
                }
            }
            catch { }
            return false;

        }
        private void lstTelecamere_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only indices 0 to 7 are handled; any other selection, including -1, leaves the
            // controls as they are.
            int tlc = this.lstTelecamere.SelectedIndex;
            if (tlc >= 0 && tlc < 8)
            {
                BITMAP_N[] bmp_zone = new BITMAP_N[Bik3EEprom.MAX_ZONE];
                for (int i = 0; i < Bik3EEprom.MAX_ZONE; i++)
                {
                    bmp_zone[i] = new BITMAP8("", eeprom.GetNomeZona(i));
                    // Each zone's filter is an 8-bit bitmap with bit i%8 set, so zone 10 carries
                    // bit 2.
                    bmp_zone[i].SetAt(i % 8, true);
                }
                FillCheckListBox(this.qChkTelecamereZone, eeprom.telecamere.trg[tlc].zone, bmp_zone);

                // Camera trigger events spread over four bytes: tamper in byte 0, armed and off
                // states in byte 1 bits 0 to 7, code events in byte 2 bits 4 to 6, and panic,
                // medical and fire devices in byte 3 bits 0 to 2.
                FillCheckBox(this.chkEvtCamTamper, eeprom.telecamere.trg[tlc].eventi[0], 1);
                FillCheckBox(this.chkEvtCamAccON, eeprom.telecamere.trg[tlc].eventi[1], 0);
                FillCheckBox(this.chkEvtCamAccHO, eeprom.telecamere.trg[tlc].eventi[1], 1);
                FillCheckBox(this.chkEvtCamAccAR, eeprom.telecamere.trg[tlc].eventi[1], 2);
                FillCheckBox(this.chkEvtCamAccPE, eeprom.telecamere.trg[tlc].eventi[1], 3);
                FillCheckBox(this.chkEvtCamSpentoON, eeprom.telecamere.trg[tlc].eventi[1], 4);
                FillCheckBox(this.chkEvtCamSpentoHO, eeprom.telecamere.trg[tlc].eventi[1], 5);
                FillCheckBox(this.chkEvtCamSpentoAR, eeprom.telecamere.trg[tlc].eventi[1], 6);
                FillCheckBox(this.chkEvtCamSpentoPE, eeprom.telecamere.trg[tlc].eventi[1], 7);
                FillCheckBox(this.chkEvtCamCodUtente, eeprom.telecamere.trg[tlc].eventi[2], 4);
                FillCheckBox(this.chkEvtCamCodEmergenza, eeprom.telecamere.trg[tlc].eventi[2], 5);
                FillCheckBox(this.chkEvtCamCodFalso, eeprom.telecamere.trg[tlc].eventi[2], 6);
                FillCheckBox(this.chkEvtCamDispPanico, eeprom.telecamere.trg[tlc].eventi[3], 0);
                FillCheckBox(this.chkEvtCamDispMedico, eeprom.telecamere.trg[tlc].eventi[3], 1);
                FillCheckBox(this.chkEvtCamDispFuoco, eeprom.telecamere.trg[tlc].eventi[3], 2);

                // Focus goes back to the camera list after the detail controls are refilled.
                this.lstTelecamere.Focus();
            }

        }


        private void CmbDomINXType_SelectedIndexChanged(object sender, EventArgs e)
        {
        // Calls the shared routine with `forceVisible` false, so the bound controls follow the
        // visibility of the type combo.
        CmbDomINXType_SelectedIndexChanged_WorkAround(sender);
        }

		/// <summary>
		/// Sets the target combo for a home-automation input according to the chosen type. It
		/// applies only to V2 EEPROMs and only when the selected output has a home-automation
		/// index.
		/// </summary>
		private void CmbDomINXType_SelectedIndexChanged_WorkAround(object sender, bool forceVisible = false)
        {
        if(!isEEpromV2())
            return;


            Bik3EEpromV2 eepromV2 = (Bik3EEpromV2)eeprom;

            // The key of the selected output is its programming address, which `getDomOcIndex`
            // turns into an index in `DOM_ingr`. A negative result means there is nothing to edit.
            int addr_prog = (int)((Utils.CmbItem)lstUsciteDom.SelectedItem).chiave;
           int index = eepromV2.getDomOcIndex(addr_prog);

            if(index < 0)
                return;

            ComboBox SenderCb = (ComboBox)sender;
            int selType = SenderCb.SelectedIndex;
            // Input 2 is the default and uses byte 0. Only the IN3 type combo switches to the IN3
            // controls and byte 1.
            Label boundLabel = lblDomIN2Num;
            ComboBox boundCmb = cmDomI2Num;
            int boundBmp = 0;

            if(SenderCb == cmbDomIN3Type)
            {
                boundLabel = lblDomIN3Num;
                boundCmb = cmDomI3Num;
                boundBmp = 1;
            }

            // Visibility is set before the type is examined; for the disabled case the controls
            // are hidden again below.
            boundCmb.Visible = (forceVisible || SenderCb.Visible);
            boundLabel.Visible = (forceVisible || SenderCb.Visible);
            // Type 1 lists 64 scenarios, with value i for scenario i.
            if(selType == 1) //Scenario
            {
                // Scenario Enabled
                BITMAP8[] scnLst = new BITMAP8[64];
                for(int i = 0; i < scnLst.Length; i++)
                {
                    scnLst[i] = new BITMAP8("",eepromV2.GetNomeScenario(i));
                    scnLst[i].IntValue = i;
                }
                FillComboBox(boundCmb,eepromV2.DOM_ingr[index][boundBmp],scnLst);
            }
            else if(selType == 2) // Output
            {
                // Type 2 lists every output, with value i for output i.
                BITMAP8[] ocLst = new BITMAP8[Bik3EEprom.MAX_OC];
                for(int i = 0; i < ocLst.Length; i++)
                {
                    ocLst[i] = new BITMAP8("",eeprom.GetNomeOc(i));
                    ocLst[i].IntValue = i;
                }
                FillComboBox(boundCmb,eepromV2.DOM_ingr[index][boundBmp],ocLst);
            }
            else if(selType == 3) // Zone
            {
                // The zone list is limited to 255 entries, so a MAX_ZONE of 300 would list only
                // zones 0 to 254.
                BITMAP8[] zonesLst = new BITMAP8[Bik3EEprom.MAX_ZONE > 255 ? 255 : Bik3EEprom.MAX_ZONE];
                for(int i = 0; i < zonesLst.Length; i++)
                {
                    zonesLst[i] = new BITMAP8("",eeprom.GetNomeZona(i));
                    zonesLst[i].IntValue = i;
                }
                FillComboBox(boundCmb,eepromV2.DOM_ingr[index][boundBmp],zonesLst);
            }
            else
            { // DISABLED
            // Any other type, including 0 or no selection, hides the target label and combo
            // without changing the stored byte.
            boundLabel.Hide();
            boundCmb.Hide();
            }

       }
    }
}
