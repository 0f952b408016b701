/*
 * Shows and edits the radio zones and radio sirens in the EEPROM programming panel. Opening the
 * radio-zone tab rebuilds the zone list, and selecting a zone loads its stored type byte and three
 * configuration bytes into the controls. InitSireneRadio and the siren selection handler do the
 * same for sirens, and picking a siren type writes it back into the shared sensor data array. Both
 * loaders compare the stored type with the byte at the same offset in the second data array and
 * mark a mismatch through errMonitor or warningMonitor. The remaining handlers toggle password
 * masking, show one-time warnings, play siren sound samples and switch view mode.
 */
namespace Bik3.Windows.Panels
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using static CoreLib.Class.Utils;
    using CoreLib.EEProm;
    using CoreLib.Interface;
    using Dotnetrix.Controls;
    using static Bik3Class;
    using Bik3.Class;
    using static Bik3.Class.GestoreZone;
    using Bik3.Windows;
    using Bik3EEprom = Bik3.EEprom.Bik3EEprom;

    public partial class ctrlProgrammaEE : System.Windows.Forms.UserControl, PreShowMethod
    {
        /// <summary>
        /// Loads the selected radio zone into the zone panel. It works out where the zone's type
        /// byte sits, selects the matching type in cmbTipoSensoreRadio, and fills every option
        /// control from bytes 0 to 2 of eeprom.sensoriR[IdZona]. With no selection it does nothing,
        /// and with an out-of-range id it only disables pnlZoneW.
        /// </summary>
        private void LoadCurrentZonaW()
        {
            if (lstZoneLogicheW.SelectedItem != null)
            {
                
                // The two coupling handlers are detached while stored values are loaded, so
                // filling one checkbox cannot force a change on the other.
                chkZoneWAbSensVib.CheckedChanged -= new System.EventHandler(chkZoneWAbSensVib_CheckedChanged);
                chkZoneWAcc.CheckedChanged -= new System.EventHandler(chkZoneWAcc_CheckedChanged);

                // The list item's key is the logical zone index i that
                // tbcZone_SelectedIndexChanging gave it, not its position in the list.
                int IdZona = (int)((CmbItem)lstZoneLogicheW.SelectedItem).chiave;

                int IndiceSensore;              int TipoSatellite;
                PosizioniZona Sistema;
                GetTipoSatFromIdLogico(IdZona, out TipoSatellite, out Sistema, out IndiceSensore);
                // Both indices are 1-based and each sensor index takes a 48-byte stride. For
                // example, IndiceSensore 3 and TipoSatellite 5 give (3-1)*48 + (5-1) = 100.
                int offsetSens = ((IndiceSensore - 1) * 48) + (TipoSatellite-1);

                // Every later sensoriR[IdZona] access relies on this range check; out-of-range ids
                // leave the panel disabled.
                if (IdZona >= 0 && IdZona < eeprom.sensoriR.Length)
                {
                    pnlZoneW.Enabled = true;
                    byte[] DatiSensori = eeprom.GetDatiSensoriAsArray();
                    byte[] DatiSensRaptor = eeprom.GetDatiSensoriRaptorAsArray();
                    // If the data array is too short to hold offsetSens, the zone is shown as not
                    // present and its parameter panels are reset through ReloadParamSensori(0).
                    if (DatiSensori.Length > offsetSens)
                    {
                        int TipoSensore = (int)DatiSensori[offsetSens];
                        // -1 marks that the second array has no byte at this offset. No byte value
                        // can be -1, so a missing byte never counts as a mismatch.
                        int TipoSensoreRaptor = -1;
                        if (DatiSensRaptor.Length > offsetSens)
                        {
                            TipoSensoreRaptor = (int)DatiSensRaptor[offsetSens];
                        }
                        bool bFound = false;
                        // Selects the combo item whose key equals the stored byte; an unknown
                        // value falls back to index 0.
                        foreach (CmbItem cix in cmbTipoSensoreRadio.Items)
                        {
                            if ((int)cix.chiave == TipoSensore)
                            {
                                bFound = true;
                                cmbTipoSensoreRadio.SelectedItem = cix;
                                break;
                            }
                        }
                        if (!bFound)
                        {
                            cmbTipoSensoreRadio.SelectedIndex = 0;//primo della lista = non presente
                        }
                        // A mismatch with a positive stored value is reported as an error and a
                        // zero value as a warning. In both cases the text is the name from
                        // HT_SENSORI_NAME, or the raw number when the table has no entry.
                        if (TipoSensore != TipoSensoreRaptor && TipoSensoreRaptor != -1)
                        {
                            string testo = TipoSensoreRaptor.ToString();
                            if (HT_SENSORI_NAME.ContainsKey(TipoSensoreRaptor))
                            {
                                testo = (string)HT_SENSORI_NAME[TipoSensoreRaptor];
                            }
                            if (TipoSensoreRaptor > 0)
                            {
                                errMonitor.SetError(this.cmbTipoSensoreRadio, _TL("Sensore non congruo con la centrale:") + " " + testo);
                            }
                            if (TipoSensoreRaptor == 0)
                            {
                                warningMonitor.SetError(this.cmbTipoSensoreRadio, _TL("Sensore non congruo con la centrale:") + " " + testo);
                            }
                        }
                        else
                        {
                            // When the types agree, or the second array has no byte here, both
                            // monitors are cleared.
                            errMonitor.Clear();
                            warningMonitor.Clear();
                        }
                    }
                    else
                    {
                        cmbTipoSensoreRadio.SelectedIndex = 0;//primo della lista = non presente
                        ReloadParamSensori(0);
                    }

                    // The four options are the values 0 to 3, and the last argument 3 covers
                    // exactly those two low bits of byte 0. A stored low pair of 2 therefore shows
                    // "50%".
                    BITMAP8[] bmp1 = new BITMAP8[4];
                    bmp1[0] = new BITMAP8("", "100%");
                    bmp1[0].IntValue = 0;
                    bmp1[1] = new BITMAP8("", "75%");
                    bmp1[1].IntValue = 1;
                    bmp1[2] = new BITMAP8("", "50%");
                    bmp1[2].IntValue = 2;
                    bmp1[3] = new BITMAP8("", "25%");
                    bmp1[3].IntValue = 3;
                    FillComboBox(cmbZoneWSensMicro, eeprom.sensoriR[IdZona][0], bmp1, true, 3);

                    // The second option sets only bit 2 (value 4), which matches the mask 4 passed
                    // below; the first is 0.
                    bmp1 = new BITMAP8[2];
                    bmp1[0] = new BITMAP8("", _TL("Singola semionda"));
                    bmp1[0].IntValue = 0;
                    bmp1[1] = new BITMAP8("", _TL("Doppia semionda"));
                    bmp1[1].SetAt(2, true);
                    FillComboBox(cmbZoneWAllInfr, eeprom.sensoriR[IdZona][0], bmp1, true, 4);

                    // Same pattern on bit 3: "Bassa" is value 8 within mask 8.
                    bmp1 = new BITMAP8[2];
                    bmp1[0] = new BITMAP8("", _TL("Alta"));
                    bmp1[0].IntValue = 0;
                    bmp1[1] = new BITMAP8("", _TL("Bassa"));
                    bmp1[1].SetAt(3, true);
                    FillComboBox(cmbZoneWAllInfSens, eeprom.sensoriR[IdZona][0], bmp1, true, 8);

                    // These values step by 16 inside mask 48 (bits 4 and 5). A stored 0x20 selects
                    // "75%", and zero selects "OFF".
                    bmp1 = new BITMAP8[4];
                    bmp1[0] = new BITMAP8("", "OFF");
                    bmp1[0].IntValue = 0;
                    bmp1[1] = new BITMAP8("", "50%");
                    bmp1[1].IntValue = 16;
                    bmp1[2] = new BITMAP8("", "75%");
                    bmp1[2].IntValue = 32;
                    bmp1[3] = new BITMAP8("", "100%");
                    bmp1[3].IntValue = 48;
                    FillComboBox(cmbZoneWSensAnt, eeprom.sensoriR[IdZona][0], bmp1, true, 48);
                    // The third argument of FillCheckBox gives the position within the byte, here
                    // 6 and 7 of byte 0.
                    FillCheckBox(chkZoneWRIspBatt, eeprom.sensoriR[IdZona][0], 6);
                    FillCheckBox(chkZoneWAcc, eeprom.sensoriR[IdZona][0], 7);
                    
                    // Labels are shown 1-based but stored 0-based in mask 15, so a stored low
                    // nibble of 4 shows "5".
                    BITMAP8[] bmp16 = new BITMAP8[16];
                    for (int i = 0; i < 16; i++)
                    {
                        bmp16[i] = new BITMAP8("", (i + 1).ToString());
                        bmp16[i].IntValue = i;
                    }
                    FillComboBox(chkZoneWImpulsi, eeprom.sensoriR[IdZona][1], bmp16, true, 15);
                    // Shifting by 4 places the eight choices in bits 4 to 6 (mask 112). For
                    // example, 0x30 gives i = 3, shown as "4".
                    BITMAP8[] bmp8 = new BITMAP8[8];
                    for (int i = 0; i < 8; i++)
                    {
                        bmp8[i] = new BITMAP8("", (i + 1).ToString());
                        bmp8[i].IntValue = i << 4;
                    }
                    FillComboBox(chkZoneWSensVibr, eeprom.sensoriR[IdZona][1], bmp8, true, 112);
                    FillCheckBox(chkZoneWMorsm1, eeprom.sensoriR[IdZona][1], 7);
                    FillCheckBox(chkZoneWAbSensVib, eeprom.sensoriR[IdZona][2], 7);
                    // Byte 2 uses the same 1..16 over 0..15 scheme as byte 1's low nibble.
                    BITMAP8[] bmp16i = new BITMAP8[16];
                    for (int i = 0; i < 16; i++)
                    {
                        bmp16i[i] = new BITMAP8("", (i + 1).ToString());
                        bmp16i[i].IntValue = i;
                    }
                    FillComboBox(chkZoneWNumImpulsiVib, eeprom.sensoriR[IdZona][2], bmp16i, true, 15);

                    FillCheckBox(chkZoneWAbilitaImmagini, eeprom.sensoriR[IdZona][2], 6);
                    FillCheckBox(chkZoneWAbilitaAudio, eeprom.sensoriR[IdZona][2], 5);
                    FillCheckBox(chkZoneWAbilitaAllarmeTemp, eeprom.sensoriR[IdZona][0], 7);
                    FillCheckBox(chkZoneWAllarmeBassaTemp, eeprom.sensoriR[IdZona][1], 7);

                    // 63 steps of 0.1 degrees, from index 0 (label -3.1°, signed value -31) to
                    // index 62 (label 3.1°, signed value 31). The labels use the current culture's
                    // number format.
                    BITMAP8[] bmpTemp = new BITMAP8[63];
                    for (int i = 0; i < 63; i++)
                    {
                        string descrTemp = (-3.1 + i * 0.1).ToString() + "°";
                        bmpTemp[i] = new BITMAP8("", descrTemp);
                        bmpTemp[i].FromSignedInt(-31 + i);
                    }
                    FillComboBox(cmbZoneWOffsetTemp, eeprom.sensoriR[IdZona][1], bmpTemp, true, 63);
                    // 255 entries cover -127 to 127; each value i is stored at array position i +
                    // 127, so -127 lands at 0 and 127 at 254.
                    BITMAP8[] bmpTemp_ = new BITMAP8[255];
                    for (int i =- 127; i <= 127; i++)
                    {
                        bmpTemp_[i + 127] = new BITMAP8("", i.ToString() + "°");
                        bmpTemp_[i + 127].FromSignedInt(i);
                    }
                    FillComboBox(cmbZoneWSogliaAllarmeTemp, eeprom.sensoriR[IdZona][2], bmpTemp_, true, 255);
                }
                else
                {
                    pnlZoneW.Enabled = false;
                }
                // Removing before adding leaves exactly one subscription; removing a handler that
                // is not attached has no effect.
                chkZoneWAbSensVib.CheckedChanged -= new System.EventHandler(chkZoneWAbSensVib_CheckedChanged);
                chkZoneWAbSensVib.CheckedChanged += new System.EventHandler(chkZoneWAbSensVib_CheckedChanged);

                chkZoneWAcc.CheckedChanged -= new System.EventHandler(chkZoneWAcc_CheckedChanged);
                chkZoneWAcc.CheckedChanged += new System.EventHandler(chkZoneWAcc_CheckedChanged);
            }
        }

        /// <summary>
        /// For the sensor type whose key is "4", enabling the vibration sensor also switches on the
        /// checkbox it depends on. Together with chkZoneWAcc_CheckedChanged, this keeps the rule
        /// that AbSensVib checked implies Acc checked.
        /// </summary>
        private void chkZoneWAbSensVib_CheckedChanged(object sender, System.EventArgs e)
        {
            // The key is compared through ToString(), so any key whose text is "4" matches.
            if (cmbTipoSensoreRadio.SelectedItem != null && ((CmbItem)cmbTipoSensoreRadio.SelectedItem).chiave.ToString() == "4" && chkZoneWAbSensVib.Checked)
            {
                chkZoneWAcc.Checked = true;
            }
        }

        /// <summary>
        /// Siren counterpart of the zone coupling, applied whatever the siren type: checking the
        /// vibration sensor checks AttivaAcc.
        /// </summary>
        private void chkParamSirWAbilitaSensVibr_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkParamSirWAbilitaSensVibr.Checked)
            {
                chkParamSirWAttivaAcc.Checked = true;
            }
        }

        /// <summary>
        /// Reverse direction of the coupling: unchecking Acc for type "4" clears AbSensVib. The
        /// handler that change triggers finds the box unchecked and does nothing, so the two cannot
        /// loop.
        /// </summary>
        private void chkZoneWAcc_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cmbTipoSensoreRadio.SelectedItem != null && ((CmbItem)cmbTipoSensoreRadio.SelectedItem).chiave.ToString() == "4" && !chkZoneWAcc.Checked)
            {
                chkZoneWAbSensVib.Checked = false;
            }
        }

        /// <summary>
        /// Unchecking AttivaAcc clears the siren's vibration sensor, so the two siren checkboxes
        /// cannot end up in the state vibration on, AttivaAcc off.
        /// </summary>
        private void chkParamSirWAttivaAcc_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!chkParamSirWAttivaAcc.Checked)
            {
                chkParamSirWAbilitaSensVibr.Checked = false;
            }
        }



        /// <summary>
        /// Writes the siren type chosen in the combo into the sensor data array and updates which
        /// parameter panels are visible.
        /// </summary>
        private void cmbTipoSirenaRadio_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lstSireneRadio.SelectedItem != null)
            {
                int IdSirena = (int)((CmbItem)lstSireneRadio.SelectedItem).chiave;
                // Siren type bytes sit 32 bytes into each 48-byte satellite block; satellite 2,
                // for example, uses offset 2*48 + 32 = 128.
                int offsetSirW = IdSirena*48 + 32;

                if (IdSirena >= 0 && IdSirena < eeprom.sireneR.Length)
                {
                    // InitDatiSensori is called before each read of the array here and in
                    // lstSireneRadio_SelectedIndexChanged.
                    eeprom.InitDatiSensori();
                    byte[] DatiSens = eeprom.GetDatiSensoriAsArray();

                    if (DatiSens.Length > offsetSirW)
                    {
                        int TipoSirena = (int)((CmbItem)cmbTipoSirenaRadio.SelectedItem).chiave;
                        // The array is written back only when the byte really changes. A selection
                        // that just mirrors the stored value, as happens while a siren is being
                        // loaded, leaves the data untouched.
                        if (TipoSirena != DatiSens[offsetSirW])
                        {
                            DatiSens[offsetSirW] = (byte)TipoSirena;
                            eeprom.SetDatiSensoriAsArray(DatiSens);
                        }
                        ReloadParamSirena(TipoSirena);
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the ten siren parameter panels from the BITMAP16 stored for the siren
        /// type, where bit n controls the nth panel listed. A type with only bits 0 and 1 set shows
        /// just AttivaAcc and Tempo; a type missing from HT_SIRENEW_PARAM hides all ten.
        /// </summary>
        private void ReloadParamSirena(int tipoSirena)
        {
            if (HT_SIRENEW_PARAM.ContainsKey(tipoSirena))
            {
                BITMAP16 bpam = (BITMAP16)HT_SIRENEW_PARAM[tipoSirena];
                pnlSirWAttivaAcc.Visible    = bpam.GetAt(0);
                pnlSirWTempo.Visible        = bpam.GetAt(1);
                pnlSirWIntens.Visible       = bpam.GetAt(2);
                pnlSirWTipoSuono.Visible    = bpam.GetAt(3);
                pnlSirWSensVibr.Visible     = bpam.GetAt(4);
                pnlSirWAlim.Visible         = bpam.GetAt(5);
                pnlSirWTamper.Visible       = bpam.GetAt(6);
                pnlSirWFlash.Visible        = bpam.GetAt(7);
                pnlSirWAttivaSensV.Visible  = bpam.GetAt(8);
                pnlSirWNumImp.Visible       = bpam.GetAt(9);
            }
            else
            {
                pnlSirWAttivaAcc.Visible = false;
                pnlSirWTempo.Visible = false;
                pnlSirWIntens.Visible = false;
                pnlSirWTipoSuono.Visible = false;
                pnlSirWSensVibr.Visible = false;
                pnlSirWAlim.Visible = false;
                pnlSirWTamper.Visible = false;
                pnlSirWFlash.Visible = false;
                pnlSirWAttivaSensV.Visible = false;
                pnlSirWNumImp.Visible = false;
            }
        }

        /// <summary>
        /// Runs as the tab is about to change. When the target is the radio-zone tab, it rebuilds
        /// lstZoneLogicheW from scratch so the list reflects the current satellite configuration.
        /// </summary>
        private void tbcZone_SelectedIndexChanging(object sender, Dotnetrix.Controls.TabPageChangeEventArgs e)
        {
            if (e.NextTab.Name == tpZoneSensRadio.Name)
            {
                // The previous position is kept, and -1 becomes 0, so the user returns to the same
                // row after the rebuild when it still exists.
                int oldSel = this.lstZoneLogicheW.SelectedIndex;
                if (oldSel < 0)
                    oldSel = 0;

                this.lstZoneLogicheW.SuspendLayout();
                this.lstZoneLogicheW.Items.Clear();

                for (int i = 0; i < Bik3EEprom.MAX_ZONE; i++)
                {
                    string descr = "";

                    int IndiceSensore;              int TipoSatellite;
                    PosizioniZona Sistema;
                    int nSatellite = GetTipoSatFromIdLogico(i, out TipoSatellite, out Sistema, out IndiceSensore);

                    // Only logical zones for which GetTipoSatFromIdLogico returns 8 or 9 are
                    // listed. Each item is keyed by the zone index i, so list position and zone id
                    // can differ.
                    bool bShow = (nSatellite == 8) ||
                                 (nSatellite == 9);

                    if (bShow)
                    {
                        descr = _TL("Satellite") + " " + IndiceSensore + " - " + _TL("Sensore") + " " + TipoSatellite;
                    }

                    if (bShow)
                    {
                        CmbItem ci = new CmbItem(i, descr + " - " + eeprom.GetNomeZona(i));
                        lstZoneLogicheW.Items.Add(ci);
                    }
                }
                this.lstZoneLogicheW.ResumeLayout();
                // The selection handler is registered after the list is filled. Setting
                // SelectedIndex afterwards changes it from the -1 left by Clear, which raises the
                // event and loads the zone.
                gestEventi.Set_SelectedIndexChanged(this.lstZoneLogicheW, new System.EventHandler(this.lstZoneLogicheW_SelectedIndexChanged));

                if (lstZoneLogicheW.Items.Count > oldSel)
                {
                    lstZoneLogicheW.SelectedIndex = oldSel;
                }
                else
                {
                    // An empty or shorter list leaves nothing selected, so the zone panel is
                    // disabled rather than showing stale values.
                    pnlZoneW.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Every selection change reloads the whole zone panel from the EEPROM image.
        /// </summary>
        private void lstZoneLogicheW_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            
            LoadCurrentZonaW();
        }

        /// <summary>
        /// Rebuilds the radio siren list from the satellites whose type value is 8 or 9. Each item
        /// is keyed by the satellite index i and labelled with i + 1, so satellite index 0 shows as
        /// number 1.
        /// </summary>
        private void InitSireneRadio()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Sirene Radio");
            int oldSel = this.lstSireneRadio.SelectedIndex;
            if (oldSel < 0)
                oldSel = 0;
            
            this.lstSireneRadio.SuspendLayout();
            this.lstSireneRadio.Items.Clear();

            for (int i = 0; i < Bik3EEprom.MAX_SATELLITI; i++)
            {
                int tipoSat = ((BITMAP_N)eeprom.tipo_satelliti[i]).IntValue;
                if (tipoSat == 8 || tipoSat == 9)
                {
                    string compose = _TL("Sirena Radio - Satellite n.") + " " + (i + 1).ToString();
                    CmbItem ci = new CmbItem(i, compose);
                    lstSireneRadio.Items.Add(ci);
                }
            }
            this.lstSireneRadio.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(this.lstSireneRadio, new System.EventHandler(this.lstSireneRadio_SelectedIndexChanged));

            // Restoring the old index raises the selection event, which loads the siren. An empty
            // list leaves the controls unchanged.
            if (lstSireneRadio.Items.Count > oldSel)
            {
                lstSireneRadio.SelectedIndex = oldSel;
            }
        }

        /// <summary>
        /// Loads the selected siren: it matches its type byte in cmbTipoSirenaRadio, reports a
        /// mismatch with the second array the same way the zone loader does, and fills the option
        /// controls from eeprom.sireneR[IdSirena].
        /// </summary>
        private void lstSireneRadio_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The coupling handlers are detached first so that loading stored bits does not make
            // one siren checkbox rewrite the other.
            chkParamSirWAbilitaSensVibr.CheckedChanged -= new System.EventHandler(this.chkParamSirWAbilitaSensVibr_CheckedChanged);
            chkParamSirWAttivaAcc.CheckedChanged -= new System.EventHandler(this.chkParamSirWAttivaAcc_CheckedChanged);

            if (lstSireneRadio.SelectedItem != null)
            {
                int IdSirena = (int)((CmbItem)lstSireneRadio.SelectedItem).chiave;
                int offsetSirW = IdSirena * 48 + 32;

                eeprom.InitDatiSensori();
                byte[] DatiSens = eeprom.GetDatiSensoriAsArray();
                byte[] DatiSensRaptor = eeprom.GetDatiSensoriRaptorAsArray();

                if (DatiSens.Length > offsetSirW)
                {
                    int TipoSirena = DatiSens[offsetSirW];
                    int TipoSirenaRaptor = -1;
                    if (DatiSensRaptor.Length > offsetSirW)
                    {
                        TipoSirenaRaptor = DatiSensRaptor[offsetSirW];
                    }
                    bool bFound = false;
                    foreach (CmbItem cix in cmbTipoSirenaRadio.Items)
                    {
                        if ((int)cix.chiave == TipoSirena)
                        {
                            bFound = true;
                            cmbTipoSirenaRadio.SelectedItem = cix;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        cmbTipoSirenaRadio.SelectedIndex = 0;//primo della lista = non presente
                    }
                    // A positive value in the second array gives an error and zero gives a
                    // warning, with the name taken from HT_SIRENEW_NAME when it is known.
                    if (TipoSirena != TipoSirenaRaptor && TipoSirenaRaptor != -1)
                    {
                        string testo = TipoSirenaRaptor.ToString();
                        if (HT_SIRENEW_NAME.ContainsKey(TipoSirenaRaptor))
                        {
                            testo = (string)HT_SIRENEW_NAME[TipoSirenaRaptor];
                        }
                        if (TipoSirenaRaptor > 0)
                        {
                            errMonitor.SetError(this.cmbTipoSirenaRadio, _TL("Sirena non congrua con la centrale:") + " " + testo);
                        }
                        if (TipoSirenaRaptor == 0)
                        {
                            warningMonitor.SetError(this.cmbTipoSirenaRadio, _TL("Sirena non congrua con la centrale:") + " " + testo);
                        }
                    }
                    else
                    {
                        errMonitor.Clear();
                        warningMonitor.Clear();
                    }
                }
                else
                {
                    cmbTipoSirenaRadio.SelectedIndex = 0;//primo della lista = non presente
                    ReloadParamSirena(0);
                }

                // Eight sound types stored as 0 to 7 in mask 7 of byte 0.
                // btnTestSoundSirenaRadio_Click relies on this order, turning combo index 0 into
                // sample 1.
                BITMAP8[] bmp8 = new BITMAP8[8];//tipi sirena
                for (int i = 0; i < 8; i++)
                {
                    bmp8[i] = new BITMAP8("", (i + 1).ToString());
                    bmp8[i].IntValue = i;
                }
                FillComboBox(cmbPSireneWTipoSuono, eeprom.sireneR[IdSirena][0], bmp8, true, 7);
                // Intensity steps of 8 inside mask 56 (bits 3 to 5). The labels run inverted:
                // stored 0 is marked max and 56 is marked min.
                BITMAP8[] bmp8ii = new BITMAP8[8];
                for (int i = 0; i < 8; i++)
                {
                    bmp8ii[i] = new BITMAP8("", (i + 1).ToString());
                    bmp8ii[i].IntValue = i << 3;
                    if (i == 0)
                        bmp8ii[i].Descrizione += " " + _TL("(max)");
                    if (i == 7)
                        bmp8ii[i].Descrizione += " " + _TL("(min)");
                }
                FillComboBox(cmdPSireneWIntensSuono, eeprom.sireneR[IdSirena][0], bmp8ii, true, 56);

                // Bit 6 of byte 0 chooses the duration: value 0 for one minute, 64 for three.
                BITMAP8[] bmp2 = new BITMAP8[2];
                bmp2[0] = new BITMAP8("", _TL("1 minuto"));
                bmp2[0].SetAt(6, false);
                bmp2[1] = new BITMAP8("", _TL("3 minuti"));
                bmp2[1].SetAt(6, true);
                FillComboBox(cmbPSireneWTempoSuonata, eeprom.sireneR[IdSirena][0], bmp2, true, 64);
                FillCheckBox(chkParamSirWAttivaAcc, eeprom.sireneR[IdSirena][0], 7);
                FillCheckBox(chkParamSirWFlash, eeprom.sireneR[IdSirena][1], 0);
                FillCheckBox(chkParamSirWTamper, eeprom.sireneR[IdSirena][1], 1);
                // Bit 2 of byte 1 set means 12V supply with battery; cleared means 6V battery.
                BITMAP8[] bmpAlim = new BITMAP8[2];
                bmpAlim[0] = new BITMAP8("", _TL("Alim. 12V + batteria"));
                bmpAlim[0].SetAt(2, true);
                bmpAlim[1] = new BITMAP8("", _TL("Batteria 6V"));
                bmpAlim[1].SetAt(2, false);
                FillComboBox(cmbPSireneWAlimentazione, eeprom.sireneR[IdSirena][1], bmpAlim, true, 4);
                // Vibration sensitivity uses bits 4 to 6 of byte 1, labelled 1 to 8 for 0x00 to
                // 0x70.
                BITMAP8[] bmp8iii = new BITMAP8[8];
                for(int i = 0; i < 8; i++)
                {
                    bmp8iii[i] = new BITMAP8("", (i + 1).ToString());
                    bmp8iii[i].IntValue = i << 4;
                }
                FillComboBox(cmbPSireneWSensVibr, eeprom.sireneR[IdSirena][1], bmp8iii, true, 112);
                BITMAP8[] bmp16 = new BITMAP8[16];
                for (int i = 0; i < 16; i++)
                {
                    bmp16[i] = new BITMAP8("", (i + 1).ToString());
                    bmp16[i].IntValue = i;
                }
                FillComboBox(cmbPSireneWNumImp, eeprom.sireneR[IdSirena][2], bmp16, true, 15);
                FillCheckBox(chkParamSirWAbilitaSensVibr, eeprom.sireneR[IdSirena][2], 7);
                // Reattached only after all stored values are in place, with a removal first so
                // each handler is subscribed once.
                chkParamSirWAbilitaSensVibr.CheckedChanged -= new System.EventHandler(this.chkParamSirWAbilitaSensVibr_CheckedChanged);
                chkParamSirWAbilitaSensVibr.CheckedChanged += new System.EventHandler(this.chkParamSirWAbilitaSensVibr_CheckedChanged);

                chkParamSirWAttivaAcc.CheckedChanged -= new System.EventHandler(this.chkParamSirWAttivaAcc_CheckedChanged);
                chkParamSirWAttivaAcc.CheckedChanged += new System.EventHandler(this.chkParamSirWAttivaAcc_CheckedChanged);
            }
        }

        /// <summary>
        /// Plays or stops a sample of the chosen siren sound, acting as a toggle. The sample is
        /// extracted from an archive into a temporary folder, and an 8-second timer is started
        /// whose tick handler is t_close_Tick.
        /// </summary>
        private void btnTestSoundSirenaRadio_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Combo index 0 to 7 becomes sample 1 to 8; with no selection the index is -1,
                // giving 0, so nothing happens.
                int tipoSirena = cmbPSireneWTipoSuono.SelectedIndex + 1;
                if (tipoSirena >= 1 && tipoSirena <= 8)
                {
                    // Two-digit padding builds names such as SR03.mp3 for combo index 2. The
                    // relative paths resolve against the process's current directory.
                    string mp3 = "SR" + tipoSirena.ToString("00") + ".mp3";
                    string zArc = ".\\Help\\soundsirene.zarc";
                    string tmpZip = ".\\Help\\TmpSound\\";
                    
                    if (!Directory.Exists(tmpZip))
                    {
                        Directory.CreateDirectory(tmpZip);
                    }

                    //gestione comandi pulsanti di azione
                    if (mp3P != null)
                    {//sono in play
                        try
                        {
                            this.mp3P.Close();
                            mp3P = null;
                            if (t_close != null)
                            {
                                t_close.Stop();
                                t_close.Dispose();
                                t_close = null;
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // With no player active, one is created, the sample is extracted and
                        // played, and the timer is started.
                        mp3P = new CoreLib.Class.Mp3Player();
                        GetMp3FromZip(zArc, tmpZip, mp3);
                        this.mp3P.Open(tmpZip + mp3);
                        this.mp3P.Play(false);
                        t_close = new Timer();
                        t_close.Interval = 8000;
                        t_close.Tick += new EventHandler(t_close_Tick);
                        t_close.Start();
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Any failure in preparing or playing the sample is only written to the console;
                // the user sees no message.
                Console.WriteLine("Sound mp3 error: " + ex.Message);
            }
        }

        /// <summary>
        /// After the click the box has already toggled, so the warning is shown only when the
        /// option has just been switched on.
        /// </summary>
        private void chkOpzTelBit6_Click(object sender, System.EventArgs e)
        {
            if (((System.Windows.Forms.CheckBox)sender).Checked)
            {
                MessageBox.Show(_TL("Verifica i costi di servizio del gestore"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void chkInstallAbbSat_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            // A null Tag means the notice has not yet been shown. Storing a value in Tag limits
            // the warning to once per lifetime of the control.
            if (chkInstallAbbSat.Tag == null) {
                MessageBox.Show(string.Format(_TL("Funzione non disponibile da V. {0} e successive"), "1.1.0.3"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                chkInstallAbbSat.Tag = "warning_shown";
            }
        }

        private void showTxtDnsPass_Click(object sender, System.EventArgs e) {
            // A PasswordChar of '\0' means the text is shown plainly. Each click switches between
            // bullet masking and plain text, and the next four handlers do the same for their own
            // boxes.
            if (txtDnsPass.PasswordChar == '\0') {
                txtDnsPass.PasswordChar = '•';
            }
            else {
                txtDnsPass.PasswordChar = '\0';
            }
        }

        private void showtxtPwInst_Click(object sender, System.EventArgs e) {
            if (txtPwInst.PasswordChar == '\0') {
                txtPwInst.PasswordChar = '•';
            }
            else {
                txtPwInst.PasswordChar = '\0';
            }
        }

        private void showtxtPwUser_Click(object sender, System.EventArgs e) {
            if (txtPwUser.PasswordChar == '\0') {
                txtPwUser.PasswordChar = '•';
            }
            else {
                txtPwUser.PasswordChar = '\0';
            }
        }

        private void showtxtXWifiKey_Click(object sender, System.EventArgs e) {
            if (txtXWifiKey.PasswordChar == '\0') {
                txtXWifiKey.PasswordChar = '•';
            }
            else {
                txtXWifiKey.PasswordChar = '\0';
            }
        }

        private void showtxtGprsEmailPassw_Click(object sender, System.EventArgs e) {
            if (txtGprsEmailPassw.PasswordChar == '\0') {
                txtGprsEmailPassw.PasswordChar = '•';
            }
            else {
                txtGprsEmailPassw.PasswordChar = '\0';
            }
        }

        private void rdbViewModeSimply_CheckedChanged(object sender, System.EventArgs e) {
            // CheckedChanged also fires on the radio button being unchecked, so the Checked test
            // lets only the newly selected mode act. The mode is then reapplied through activeForm
            // when it exists.
            if (activeForm != null && rdbViewModeSimply.Checked) {
                ModeViewSimply = true;
                activeForm.btnManageEE_Click(null, null);
            }
        }

        private void rdbViewModeExpert_CheckedChanged(object sender, System.EventArgs e) {
            if (activeForm != null && rdbViewModeExpert.Checked) {
                ModeViewSimply = false;
                activeForm.btnManageEE_Click(null, null);
            }
        }
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through a PreShowMethod
        /// reference. It adjusts tab captions before the panel is shown.
        /// </summary>
        void CoreLib.Interface.PreShowMethod.PreShow() {
            if (Bik3Class.FORCE_BELGIO_MODE) {
                // Each call adds the "HP " prefix to the current caption.
                this.tabPageSirene.Text = "HP " + this.tabPageSirene.Text;
            }
            if (isBelgioMode()) {
                // In this mode the domotics tab takes the caption of the sub-scenario tab.
                this.tabPageDomotica.Text = this.tabPageSubScenari.Text;
            }


        }
        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // When pa4 is set, FinalizeSpotMode runs before the designer components are disposed;
            // base.Dispose runs in every case.
            if (disposing && (components != null)) {
                if (pa4 != null) {//interrompo lo spot
                    FinalizeSpotMode();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
