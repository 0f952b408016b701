/*
 * Lets the user view and edit the zone and sector settings held in the control's `eeprom` object.
 * Picking a sector lists the zones that belong to it. Picking a logical zone (`LoadCurrentZona`)
 * fills every zone control and stores the zone index in `gestEventi`, keyed on a control, so later
 * handlers can read it back. `LoadAndSaveZonaFisica` works in two modes. It decodes the zone's
 * physical address into the position, unit and terminal combos, or it rebuilds that address from
 * the combos and writes it back, using a `STOP_EVENTI` flag to stop the combo events it fires from
 * re-entering it. The right-click handlers open a dialog listing every zone for one setting, write
 * the result into all zones, then call `InitZone` to reload.
 */
#region Using directives

using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Collections.Generic;
using System.Data.OleDb;

using CoreLib.EEProm;
using CoreLib;
using static CoreLib.Class.Utils;

using Bik3.EEprom;
using static Bik3.EEprom.CustomBitmaps;
using Bik3.Class;
using PosizioniZona = Bik3.Class.GestoreZone.PosizioniZona;
using System.Linq;
using System.IO.Ports;
using System.Management;
using System.Net.Sockets;
using System.Data.SqlClient;
#endregion

namespace Bik3.Windows.Panels {
    public partial class ctrlProgrammaEE : UserControl, PreShowMethod {

        #region SETTORI
        /// <summary>
        /// Builds one label per zone and fills the zone checklist from the selected sector's
        /// bitmaps. Both locals hold the `lstSettori` index, so the same sector drives the
        /// checklist and the name box.
        /// </summary>
        private void chkLstSettori_SelectedIndexChanged(object sender, EventArgs e) {
            int nsetLog = lstSettori.SelectedIndex;
            int settCod = lstSettori.SelectedIndex;
            if (settCod >= 0) {
                // The sector's zone membership, one bitmap element per group of 8 zones.
                BITMAP_N[] settZone = eeprom.zone_settori[settCod];
                BITMAP_N[] settZoneDescri = new BITMAP_N[Bik3EEprom.MAX_ZONE];
                for (int i = 0; i < Bik3EEprom.MAX_ZONE; i++) {
                    settZoneDescri[i] = new BITMAP8("", eeprom.GetNomeZona(i));
                    // Marks bit i % 8, the position of zone i inside its 8-zone group.
                    settZoneDescri[i].SetAt(i % 8, true);
                    //Conto le preenzi
                    int preceneze = 0;
                    int bmpIndex = i / 8;
                    int localPos = i % 8;
                    // Zone i is bit i % 8 of element i / 8 in every sector. For example, zone 11
                    // is bit 3 of element 1. This loop counts how many sectors contain the zone.
                    for (int s = 0; s < eeprom.zone_settori.Length; s++) {
                        if (eeprom.zone_settori[s][bmpIndex].GetAt(localPos)) {
                            preceneze++;
                        }
                    }
                    // A zone shared by several sectors gets the count appended; in two sectors its
                    // label ends in " (x2)". A zone in one or no sector keeps its plain name.
                    if (preceneze > 1) {
                        settZoneDescri[i].Descrizione += String.Format(" (x{0})", preceneze);
                    }
                }
                FillCheckListBox(chkLstSettZone, settZone, settZoneDescri);

                // `nsetLog` equals `settCod`, so this shows the selected sector's name.
                FillStringTextBox(txtSettNomeSett, eeprom.stringhe.settore[nsetLog]);
                txtSettNomeSett.Enabled = true;
            }
        }
        #endregion
        /// <summary>
        /// Switches to the zone tab if it is not already shown, then selects the zone. `DoEvents`
        /// lets the tab change be processed first. An index outside the list is ignored.
        /// </summary>
        public void GotoZonaLogica(int zonaLogica) {
            if (tabControlMain.SelectedTab.Name != tabPageZone.Name) {
                tabControlMain.SelectedTab = tabPageZone;
                System.Windows.Forms.Application.DoEvents();
            }
            if (zonaLogica >= 0 && zonaLogica < lstZoneLogiche.Items.Count) lstZoneLogiche.SelectedIndex = zonaLogica;
        }

        #region ZONE
        private void lstZoneLogiche_SelectedIndexChanged(object sender, EventArgs e) {
            LoadCurrentZona();
        }
        /// <summary>
        /// Fills every zone control from the selected `Zona` and the eeprom arrays.
        /// </summary>
        private void LoadCurrentZona() {
            if (lstZoneLogiche.SelectedItem == null) return;
            Zona zona = (Zona)((CmbItem)lstZoneLogiche.SelectedItem).chiave;
            int zona_selezionata = lstZoneLogiche.SelectedIndex;

            // Must be stored before `LoadAndSaveZonaFisica`, which reads the zone index from this
            // parameter and returns early if it is missing.
            gestEventi.AddParametro(cmbPosizioneZona, "ZONA_LOGICA", zona_selezionata);
            LoadAndSaveZonaFisica(true);
            // The string table is bounds-checked here, since it may hold fewer entries than the
            // zone list.
            if (zona_selezionata >= 0 && zona_selezionata < eeprom.stringhe.zona.Length) {
                FillStringTextBox(txtZonaStringaCentrale, eeprom.stringhe.zona[zona_selezionata]);
            }
            FillNumericUD(numZonaCod, (BITMAP_N)eeprom.zona[zona_selezionata].codifica, 0, 10);
            List<BITMAP_N> opzioniList = new List<BITMAP_N>();
            BITMAP16[] opzioni = zona.FLAG_OPZIONI;
            // Belgio mode is tested last, so its option set wins when both modes are on.
            if (isFenice()) {
                opzioni = zona.FLAG_OPZIONI_FENICE;
            }
            if (isBelgioMode()) {
                opzioni = zona.FLAG_OPZIONI_BELGIO;
            }

            foreach (BITMAP16 opz in opzioni) {
                // Keeps only options whose highest set bit is below 8, the low byte of
                // `attributi`. Bits 8 to 10 are shown as separate check boxes below.
                if (opz.GetMSBLocation() < 8) {
                    opzioniList.Add(opz);
                }
            }
            FillDataGridLabel(dgOpzioniZona, 0, opzioniList.ToArray());
            // Saved so the right-click handler on the grid can map a row index back to the same
            // option.
            gestEventi.AddParametro(dgOpzioniZona, "OPZIONI", opzioniList);
            FillDataGridChekBox(dgOpzioniZona, 1, zona.attributi, opzioniList.ToArray());


            if (isFenice()) {
                FillComboBox(cmbZoneTipo, zona.tipo, zona.FLAG_TIPO_FENICE);
            } else {
                FillComboBox(cmbZoneTipo, zona.tipo, zona.FLAG_TIPO);
            }
            FillComboBox(cmbZoneColl, zona.conn, zona.FLAG_CONN);

            // One row per expansion relay, with bit i of the 32-bit mask. Relay 3 is bit 2 and is
            // labelled "Relè Espansione 3".
            BITMAP32[] satelliti = new BITMAP32[Bik3EEprom.MAX_SATELLITI];
            for (int i = 0; i < Bik3EEprom.MAX_SATELLITI; i++) {
                satelliti[i] = new BITMAP32("", _TL("Relè Espansione") + " " + (i + 1));
                satelliti[i].SetAt(i, true);
            }

            FillDataGridLabel(dgZoneRele, 0, satelliti);
            FillDataGridChekBox(dgZoneRele, 1, zona.rele_sat, satelliti);

            // Same layout for the sirens: row i tests bit i of `zona.sirene`.
            BITMAP32[] sirene = new BITMAP32[Bik3EEprom.MAX_SIRENE_L];
            for (int i = 0; i < Bik3EEprom.MAX_SIRENE_L; i++) {
                sirene[i] = new BITMAP32("", _TL("Attiva sirena") + " " + (i + 1));
                sirene[i].SetAt(i, true);
            }

            FillDataGridLabel(dgZoneSirene, 0, sirene);
            FillDataGridChekBox(dgZoneSirene, 1, zona.sirene, sirene);


            // Bits 0 to 2 of the hardware attributes.
            FillCheckBox(chkZoneTest, zona.attributi_hw, 0);
            FillCheckBox(chkZoneADisabSpv, zona.attributi_hw, 1);
            FillCheckBox(chkZoneDisabDsq, zona.attributi_hw, 2);

            // The high bits of `attributi` that the option grid leaves out.
            FillCheckBox(chkZonaA500ComZona, zona.attributi, 8);
            FillCheckBox(chkZonaA500ComStato, zona.attributi, 9);
            FillCheckBox(chkZoneOcScenario, zona.attributi, 10);

            FillNumericUD(numZoneOc1, zona.oc[0], 0, Bik3EEprom.MAX_OC, true);
            FillNumericUD(numZoneOc2, zona.oc[1], 0, Bik3EEprom.MAX_OC, true);
            FillNumericUD(numZoneOc3, zona.oc[2], 0, Bik3EEprom.MAX_OC, true);
            FillNumericUD(numZoneOc4, zona.oc[3], 0, Bik3EEprom.MAX_OC, true);

            // Bits 0 to 3 of `accensioni`, the same bits the right-click handlers below edit for
            // all zones.
            FillCheckBox(chkAccOnP1, zona.accensioni, 0);
            FillCheckBox(chkAccHoP1, zona.accensioni, 1);
            FillCheckBox(chkAccArP1, zona.accensioni, 2);
            FillCheckBox(chkAccPeP1, zona.accensioni, 3);

            // The handler is detached while the list is rebuilt so that `SetItemChecked` does not
            // write back into `zone_settori`. It is reattached once every item is set.
            chkZoneSett.ItemCheck -= new ItemCheckEventHandler(ChkZoneSett_ItemCheck);
            gestEventi.AddParametro(chkZoneSett, "nz", zona_selezionata);
            chkZoneSett.Items.Clear();
            for (int i = 0; i < Bik3EEprom.MAX_SETTORI; i++) {
                CmbItem ci = new CmbItem(i, eeprom.GetNomeSettore(i));
                chkZoneSett.Items.Add(ci);
                // Same bit lookup as the sector view: zone z is bit z % 8 of element z / 8 of
                // sector i.
                int bmpIndex = zona_selezionata / 8;
                int localPos = zona_selezionata % 8;
                if (eeprom.zone_settori[i][bmpIndex].GetAt(localPos)) {
                    chkZoneSett.SetItemChecked(i, true);
                }
            }
            chkZoneSett.ItemCheck += new ItemCheckEventHandler(ChkZoneSett_ItemCheck);

            // Called directly to load the pulse count for the selected zone.
            cmbZoneSwAll_SelectedIndexChanged(this, new EventArgs());
        }
        /// <summary>
        /// `ItemCheck` fires before the check state changes, so the new state comes from
        /// `e.NewValue`. The zone comes from the "nz" parameter and the sector from the list's
        /// selected item. The handler then sets or clears bit zona % 8 of element zona / 8 in that
        /// sector's bitmap.
        /// </summary>
        private void ChkZoneSett_ItemCheck(object sender, ItemCheckEventArgs e) {
            int zona = (int)gestEventi.GetParametro(chkZoneSett, "nz", -1);
            CmbItem ci = (CmbItem)chkZoneSett.SelectedItem;
            if (zona >= 0 && ci != null) {
                int sett = ((int)ci.chiave);
                int bmpIndex = zona / 8;
                int localPos = zona % 8;
                eeprom.zone_settori[sett][bmpIndex].SetAt(localPos, e.NewValue == CheckState.Checked);
            }
        }
        /// <summary>
        /// Shows the zone's pulse count, limited to 1 to `MAX_NUM_IMPULSI`.
        /// </summary>
        private void cmbZoneSwAll_SelectedIndexChanged(object sender, EventArgs e) {
            if (lstZoneLogiche.SelectedItem == null) return;

            Zona zona = (Zona)((CmbItem)lstZoneLogiche.SelectedItem).chiave;
            FillNumericUD(numZonanumImp, zona.num_impulsi, 1, Bik3EEprom.MAX_NUM_IMPULSI);

        }

        /// <summary>
        /// The box shows output numbers from 1, and the stored value is one less. A shown 3 becomes
        /// 2, and a shown 0 becomes 255 (`Byte.MaxValue`). On right-click the dialog lists every
        /// zone whose OC1 already equals that value. On OK each ticked zone is given the value,
        /// unticked zones are left as they were, and the panel reloads.
        /// </summary>
        private void numZoneOc1_MouseDown(object sender, MouseEventArgs e) {
            int nOc = ((int)numZoneOc1.Value) - 1;
            if (nOc < 0) nOc = Byte.MaxValue;

            if (e.Button == MouseButtons.Right) {
                bool[] lista = new bool[Bik3EEprom.MAX_ZONE];
                for (int iz = 0; iz < lista.Length; iz++) {
                    lista[iz] = (int)((BITMAP_N)eeprom.zona[iz].oc[0]).IntValue == nOc;
                }

                string titoloGui = _TL("Proprietà ZONE");
                // Turns the stored 255 back into 0 for the label, since 255 + 1 is 256.
                String strOc = "" + ((nOc + 1) == 256 ? 0 : (nOc + 1));
                String descri = _TL("[OC1] - Zone associate all'uscita") + " " + strOc;
                if (MostraProprietaZonaBIT(titoloGui, descri, ref lista)) {
                    for (int iz = 0; iz < lista.Length; iz++) {
                        if (lista[iz]) {
                            ((BITMAP_N)eeprom.zona[iz].oc[0]).FromInt(nOc);
                        }

                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// Same as the OC1 handler, applied to `oc[1]`.
        /// </summary>
        private void numZoneOc2_MouseDown(object sender, MouseEventArgs e) {
            int nOc = ((int)numZoneOc2.Value) - 1;
            if (nOc < 0) nOc = Byte.MaxValue;

            if (e.Button == MouseButtons.Right) {
                bool[] lista = new bool[Bik3EEprom.MAX_ZONE];
                for (int iz = 0; iz < lista.Length; iz++) {
                    lista[iz] = (int)((BITMAP_N)eeprom.zona[iz].oc[1]).IntValue == nOc;
                }

                string titoloGui = _TL("Proprietà ZONE");
                String strOc = "" + ((nOc + 1) == 256 ? 0 : (nOc + 1));
                String descri = _TL("[OC2] - Zone associate all'uscita") + " " + strOc;
                if (MostraProprietaZonaBIT(titoloGui, descri, ref lista)) {
                    for (int iz = 0; iz < lista.Length; iz++) {
                        if (lista[iz]) {                            
                            ((BITMAP_N)eeprom.zona[iz].oc[1]).FromInt(nOc);
                        }

                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// Same as the OC1 handler, applied to `oc[2]`.
        /// </summary>
        private void numZoneOc3_MouseDown(object sender, MouseEventArgs e) {
            int nOc = ((int)numZoneOc3.Value) - 1;
            if (nOc < 0) nOc = Byte.MaxValue;

            if (e.Button == MouseButtons.Right) {
                bool[] lista = new bool[Bik3EEprom.MAX_ZONE];
                for (int iz = 0; iz < lista.Length; iz++) {
                    lista[iz] = (int)((BITMAP_N)eeprom.zona[iz].oc[2]).IntValue == nOc;
                }

                string titoloGui = _TL("Proprietà ZONE");
                String strOc = "" + ((nOc + 1) == 256 ? 0 : (nOc + 1));
                String descri = _TL("[OC3] - Zone associate all'uscita") + " " + strOc;
                if (MostraProprietaZonaBIT(titoloGui, descri, ref lista)) {
                    for (int iz = 0; iz < lista.Length; iz++) {
                        if (lista[iz]) {
                            ((BITMAP_N)eeprom.zona[iz].oc[2]).FromInt(nOc);
                        }

                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// Same as the OC1 handler, applied to `oc[3]`.
        /// </summary>
        private void numZoneOc4_MouseDown(object sender, MouseEventArgs e) {
            int nOc = ((int)numZoneOc4.Value) - 1;
            if (nOc < 0) nOc = Byte.MaxValue;

            if (e.Button == MouseButtons.Right) {
                bool[] lista = new bool[Bik3EEprom.MAX_ZONE];
                for (int iz = 0; iz < lista.Length; iz++) {
                    lista[iz] = (int)((BITMAP_N)eeprom.zona[iz].oc[3]).IntValue == nOc;
                }

                string titoloGui = _TL("Proprietà ZONE");
                String strOc = "" + ((nOc + 1) == 256 ? 0 : (nOc + 1));
                String descri = _TL("[OC4] - Zone associate all'uscita") + " " + strOc;
                if (MostraProprietaZonaBIT(titoloGui, descri, ref lista)) {
                    for (int iz = 0; iz < lista.Length; iz++) {
                        if (lista[iz]) {
                            ((BITMAP_N)eeprom.zona[iz].oc[3]).FromInt(nOc);
                        }

                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// With `load_from_eeprom` true, it decodes the zone's stored physical address into the
        /// position, unit and terminal combos. With false, it reads those combos, computes the
        /// address with `GestoreZone.GetIndirizzoFisico` and writes it to the eeprom.
        /// </summary>
        private void LoadAndSaveZonaFisica(bool load_from_eeprom) {

            int zona_selezionata = (int)gestEventi.GetParametro(cmbPosizioneZona, "ZONA_LOGICA", -1);
            // Needs the zone index stored by `LoadCurrentZona`; without it nothing happens.
            if (zona_selezionata < 0 || zona_selezionata >= Bik3EEprom.MAX_ZONE) return;
            int valoreZonaFisica = ((BITMAP_N)eeprom.zona[zona_selezionata].zona_fisica).ToInt();
            // A zone counts as unassigned when its 16 low bits are all set, the same pattern the
            // NON_ASSEGNATO branch writes. The loop stops at the first clear bit.
            bool nonAssegnata = true;
            for (int i = 0; i < 16 && nonAssegnata; i++) {
                if (!((BITMAP_N)eeprom.zona[zona_selezionata].zona_fisica).GetAt(i)) nonAssegnata = false;
            }
            if (nonAssegnata) {
                valoreZonaFisica = -1;
            }
            // Setting combo selections below fires their change handlers, which call this method
            // again in save mode. While the flag is set, those nested calls return here without
            // writing.
            if ((bool)gestEventi.GetParametro(cmbPosizioneZona, "STOP_EVENTI", false)) return;

            if (load_from_eeprom) {
                // On load, address 320 is shown by ticking `chkZoneInMD` and nothing else. Any
                // other address clears a ticked box and also returns without filling the combos.
                if (valoreZonaFisica == 320) {
                    chkZoneInMD.Checked = true;
                    return;
                }
                if (chkZoneInMD.Checked) {
                    chkZoneInMD.Checked = false;
                    return;
                }
            }
            gestEventi.AddParametro(cmbPosizioneZona, "STOP_EVENTI", true);


            PosizioniZona posizione = PosizioniZona.NON_ASSEGNATO;
            int nSat = 0;
            int morsettoBit = 0;
            bool doppiaZona = false;
            if (load_from_eeprom) {
                // Splits the stored address into position, unit number, terminal and double-zone
                // flag.
                GestoreZone.ReverseSearch(valoreZonaFisica, out posizione, out nSat, out morsettoBit, out doppiaZona);
            } else {
                // An empty combo falls back to NON_ASSEGNATO or 0. `doppiaZona` stays false on
                // this path.
                posizione = PosizioniZona.NON_ASSEGNATO;
                if (cmbPosizioneZona.SelectedItem != null) {
                    posizione = (PosizioniZona)((CmbItem)cmbPosizioneZona.SelectedItem).chiave;
                }
                nSat = 0;
                if (cmbNumeroSat.SelectedItem != null) {
                    nSat = (int)((CmbItem)cmbNumeroSat.SelectedItem).chiave;
                }
                morsettoBit = 0;
                if (cmbMorsettoZona.SelectedItem != null) {
                    morsettoBit = (int)((CmbItem)cmbMorsettoZona.SelectedItem).chiave;
                }

            }

            // Relies on the position combo's items being in the same order as the enum values.
            cmbPosizioneZona.SelectedIndex = (byte)posizione;
            cmbMorsettoZona.Show();
            int tipoSatCorrente = -1;

            Satellite s = null;
            if (posizione == PosizioniZona.NON_ASSEGNATO) {
                cmbNumeroSat.Hide();
                cmbMorsettoZona.Hide();
            } else if (posizione == PosizioniZona.CENTRALE) {
                cmbNumeroSat.Hide();
                cmbMorsettoZona.Show();
            } else if (posizione == PosizioniZona.TASTIERA) {
                // Unit numbers are 1-based, so `nSat` 2 selects "Tastiera 2". In Belgio mode only
                // keyboards enabled in `bmp_tastiere` are listed; otherwise all are listed and
                // disabled ones are marked " *".
                cmbNumeroSat.Items.Clear();
                cmbNumeroSat.SelectedIndex = -1;
                for (int i = 0; i < Bik3EEprom.MAX_TASTIERE; i++) {
                    if (!isBelgioMode() || ((BITMAP_N)eeprom.param_gen.bmp_tastiere).GetAt(i)) {
                        String nn = _TL("Tastiera") + " {0}";
                        if (!((BITMAP_N)eeprom.param_gen.bmp_tastiere).GetAt(i)) {
                            nn += " *";
                        }

                        CmbItem ci = new CmbItem(i + 1, String.Format(nn, i + 1));
                        cmbNumeroSat.Items.Add(ci);
                        if (i == nSat - 1) cmbNumeroSat.SelectedItem = ci;
                    }
                }
                cmbNumeroSat.Show();
            } else if (posizione == PosizioniZona.SATELLITE) {
                // The satellite type comes from the 1-based unit number. `GetSatellite` may return
                // null for an unknown type, which is handled after the switch.
                if (nSat > 0 && nSat <= eeprom.tipo_satelliti.Length) {
                    tipoSatCorrente = ((BITMAP_N)eeprom.tipo_satelliti[nSat - 1]).ToInt();
                }
                s = Satellite.GetSatellite(tipoSatCorrente);

                cmbNumeroSat.Items.Clear();
                cmbNumeroSat.SelectedIndex = -1;
                for (int i = 0; i < Bik3EEprom.MAX_SATELLITI; i++) {
                    if (!isBelgioMode() || ((BITMAP_N)eeprom.param_gen.bmp_satelliti).GetAt(i)) {
                        // Labels read like "Sat. 3 [NAME]". The same Belgio filtering and " *"
                        // marking apply as for keyboards.
                        String nn = _TL("Sat.") + " {0} [{1}]";
                        if (!((BITMAP_N)eeprom.param_gen.bmp_satelliti).GetAt(i)) {
                            nn += " *";
                        }
                        Satellite ss = Satellite.GetSatellite(((BITMAP_N)eeprom.tipo_satelliti[i]).IntValue);
                        String ns = "";
                        if (ss != null) ns = ss.Nome;
                        CmbItem ci = new CmbItem(i + 1, String.Format(nn, i + 1, ns.ToUpper()));
                        cmbNumeroSat.Items.Add(ci);
                        if (i == nSat - 1) {
                            cmbNumeroSat.SelectedItem = ci;
                            //Selezionare il satellite
                            tipoSatCorrente = ((BITMAP_N)eeprom.tipo_satelliti[i]).ToInt();
                        }
                    }
                }
                cmbNumeroSat.Show();
            }
            // The central unit and keyboards use fixed terminal descriptors. For NON_ASSEGNATO the
            // combos are hidden and the flag is cleared. In save mode all 16 bits are then set,
            // and the method returns before any address is computed.
            switch(posizione ) {
                case PosizioniZona.CENTRALE :
                    s = new TIPO_SAT_CENATRALE ();
                    break; 
                case PosizioniZona.TASTIERA  :
                    s = new TIPO_SAT_TASTIERA ();
                    break; 
                case PosizioniZona.NON_ASSEGNATO :                    
                    cmbMorsettoZona.Hide();
                    cmbNumeroSat.Hide();

                    gestEventi.AddParametro(cmbPosizioneZona, "STOP_EVENTI", false);
                    if (!load_from_eeprom) {
                        //assegnamento della zona a non assegnato
                        for (int i = 0; i < 16; i++) {
                            ((BITMAP_N)eeprom.zona[zona_selezionata].zona_fisica).SetAt(i, true);
                        }


                    }

                    if (monitor_mode && !load_from_eeprom) {
                        AddToSync(eeprom.zona[zona_selezionata].zona_fisica, cmbMorsettoZona);
                        cmbMorsettoZona.ForeColor = color_modify;
                    }


                    return;
            }
            
            // A satellite of unknown type has no terminal list, so the method stops without
            // writing an address.
            if ( s == null ) {                
                cmbMorsettoZona.Hide();
                gestEventi.AddParametro(cmbPosizioneZona, "STOP_EVENTI", false);
                return;
            }

            // Lists the unit's enabled terminals. For a virtual unit, the terminal at list
            // position i2 is shown only if bit i2 of `bmp_sens_virt` is set; i2 counts every
            // terminal, skipped or not.
            cmbMorsettoZona.Items.Clear();
            cmbMorsettoZona.SelectedIndex = -1;
            int i2 = 0;
            foreach (int ims in s.GetMorsettiAbilitati()) {
                if (!s.isVirtual() || ((BITMAP_N)eeprom.param_gen.bmp_sens_virt).GetAt(i2)) {
                    CmbItem cci = new CmbItem(ims, s.GetDescrizioneMorsetto(ims));
                    cmbMorsettoZona.Items.Add(cci);
                    if ((int)cci.chiave == morsettoBit) cmbMorsettoZona.SelectedItem = cci;
                }
                i2++;
            }
            // A terminal the unit does not offer is reset to 0 and the combo selection is cleared.
            if (!s.IsDisponibile(morsettoBit)) {
                if (cmbMorsettoZona.Items.Count > 0) {
                    morsettoBit = 0;
                    cmbMorsettoZona.SelectedIndex = -1;
                } else {
                    morsettoBit = 0;
                    cmbMorsettoZona.SelectedIndex = -1;
                }
            }


            // The flag is cleared before the address is computed, so later user changes to the
            // combos are handled again.
            gestEventi.AddParametro(cmbPosizioneZona, "STOP_EVENTI", false);
            int nuovaZonaFisica = GestoreZone.GetIndirizzoFisico(posizione, nSat, morsettoBit, doppiaZona);

            // In monitor mode a changed address is queued for sync and the terminal combo is
            // coloured as modified.
            if (monitor_mode && !load_from_eeprom && valoreZonaFisica != nuovaZonaFisica) {
                AddToSync(eeprom.zona[zona_selezionata].zona_fisica, cmbMorsettoZona);
                cmbMorsettoZona.ForeColor = color_modify;
            }


            // Only the save path writes the address; the load path just shows it.
            if (!load_from_eeprom) {
                ((BITMAP_N)eeprom.zona[zona_selezionata].zona_fisica).FromInt(nuovaZonaFisica);
            }
            Console.WriteLine("Id fisico:" + nuovaZonaFisica);
        }
        /// <summary>
        /// The combo and checkbox handlers below all run the save path. During a load they return
        /// at the `STOP_EVENTI` check.
        /// </summary>
        private void cmbPosizioneZona_SelectedIndexChanged(object sender, EventArgs e) {
            LoadAndSaveZonaFisica(false);
        }
        private void cmbMorsettoZona_SelectedIndexChanged(object sender, EventArgs e) {
            LoadAndSaveZonaFisica(false);
        }
        private void cmbNumeroSat_SelectedIndexChanged(object sender, EventArgs e) {
            LoadAndSaveZonaFisica(false);
        }
        private void chkZonaDoppia_CheckedChanged(object sender, EventArgs e) {
            LoadAndSaveZonaFisica(false);
        }

        /// <summary>
        /// Opens the full zone grid, which is modal, and reloads the panel once it closes, since
        /// the grid may have changed any zone.
        /// </summary>
        private void btnShowZone_Click(object sender, EventArgs e) {
            FrmFastGui f = new FrmFastGui(eeprom, FrmFastGui.TipoGriglia.ZONE);
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();

            InitZone();
        }

        /// <summary>
        /// Shows the zone-list dialog with the skin applied and returns whether it was closed with
        /// OK. Callers read `chkList` back only when this is true. The first overload passes the
        /// eeprom and this control; the second passes a checkbox prefix instead.
        /// </summary>
        private bool MostraProprietaZonaBIT(string titolo, string descrizione, ref bool[] chkList) {
            FrmPropietaZone frmIO = new FrmPropietaZone(titolo, descrizione, chkList, eeprom, this);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frmIO);
            frmIO.ShowDialog();
            return frmIO.premuto_ok;
        }
        private bool MostraProprietaZonaBIT(string titolo, string descrizione, ref bool[] chkList, string chk_prefix) {
            FrmPropietaZone frmIO = new FrmPropietaZone(titolo, descrizione, chkList, chk_prefix);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frmIO);
            frmIO.ShowDialog();
            return frmIO.premuto_ok;
        }

        /// <summary>
        /// Right-click edits bit 0 of `accensioni` for all zones at once. Unlike the OC handlers,
        /// every zone is written, so unticking a zone clears its bit.
        /// </summary>
        private void chkAccOnP1_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                bool[] lista = new bool[Bik3EEprom.MAX_ZONE];
                for (int iz = 0; iz < lista.Length; iz++) {
                    lista[iz] = ((BITMAP_N)eeprom.zona[iz].accensioni).GetAt(0);
                }
                string titoloGui = _TL("Proprietà ZONE"); ;
                string descri = _TL("ACCENSIONE ON - PROFILO 1");
                if (MostraProprietaZonaBIT(titoloGui, descri, ref lista)) {
                    for (int iz = 0; iz < lista.Length; iz++) {
                        ((BITMAP_N)eeprom.zona[iz].accensioni).SetAt(0, lista[iz]);
                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as the handler above, for bit 1 of `accensioni`.
        /// </summary>
        private void chkAccHoP1_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                bool[] lista = new bool[Bik3EEprom.MAX_ZONE];
                for (int iz = 0; iz < lista.Length; iz++) {
                    lista[iz] = ((BITMAP_N)eeprom.zona[iz].accensioni).GetAt(1);
                }
                string titoloGui = _TL("Proprietà ZONE"); ;
                string descri = _TL("ACCENSIONE HOME - PROFILO 1");
                if (MostraProprietaZonaBIT(titoloGui, descri, ref lista)) {
                    for (int iz = 0; iz < lista.Length; iz++) {
                        ((BITMAP_N)eeprom.zona[iz].accensioni).SetAt(1, lista[iz]);
                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as the handler above, for bit 2 of `accensioni`.
        /// </summary>
        private void chkAccArP1_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                bool[] lista = new bool[Bik3EEprom.MAX_ZONE];
                for (int iz = 0; iz < lista.Length; iz++) {
                    lista[iz] = ((BITMAP_N)eeprom.zona[iz].accensioni).GetAt(2);
                }
                string titoloGui = _TL("Proprietà ZONE"); ;
                string descri = _TL("ACCENSIONE AREA - PROFILO 1");
                if (MostraProprietaZonaBIT(titoloGui, descri, ref lista)) {
                    for (int iz = 0; iz < lista.Length; iz++) {
                        ((BITMAP_N)eeprom.zona[iz].accensioni).SetAt(2, lista[iz]);
                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as the handler above, for bit 3 of `accensioni`.
        /// </summary>
        private void chkAccPeP1_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                bool[] lista = new bool[Bik3EEprom.MAX_ZONE];
                for (int iz = 0; iz < lista.Length; iz++) {
                    lista[iz] = ((BITMAP_N)eeprom.zona[iz].accensioni).GetAt(3);
                }
                string titoloGui = _TL("Proprietà ZONE"); ;
                string descri = _TL("ACCENSIONE PERIMETRO - PROFILO 1");
                if (MostraProprietaZonaBIT(titoloGui, descri, ref lista)) {
                    for (int iz = 0; iz < lista.Length; iz++) {
                        ((BITMAP_N)eeprom.zona[iz].accensioni).SetAt(3, lista[iz]);
                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// Right-click on an option cell edits that option's bit for all zones. Column 0 holds the
        /// labels and r &lt; 0 is the header, so both are ignored.
        /// </summary>
        private void dgOpzioniZona_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                int r = e.RowIndex;
                int c = e.ColumnIndex;
                if (c == 0 || r < 0) return;
                // The rows are the options LoadCurrentZona put in the grid.
                List<BITMAP_N> opzioniList = (List<BITMAP_N>)gestEventi.GetParametro(dgOpzioniZona, "OPZIONI", new List<BITMAP_N>());
                // A row past the saved option list is ignored.
                if (r >= opzioniList.Count) return;
                BITMAP_N opzione = opzioniList[r];

                bool[] lista = new bool[Bik3EEprom.MAX_ZONE];
                // The bit is the option's lowest set bit; an option mask of 0x0004 edits bit 2 of
                // `attributi`. Only column 1 pre-ticks and writes zones. Any other column shows
                // the dialog with every zone unticked and saves nothing.
                if (c == 1) {
                    for (int iz = 0; iz < lista.Length; iz++) {
                        lista[iz] = ((BITMAP_N)eeprom.zona[iz].attributi).GetAt(opzione.GetLSBLocation());
                    }
                }
                string titoloGui = _TL("Proprietà ZONE"); ;
                string descri = opzione.Descrizione;
                if (c == 1) {
                    descri += " - P1";
                } else if (c == 2) {
                    descri += " - P2";
                }

                if (MostraProprietaZonaBIT(titoloGui, descri, ref lista)) {

                    for (int iz = 0; iz < lista.Length; iz++) {
                        if (c == 1) {
                            ((BITMAP_N)eeprom.zona[iz].attributi).SetAt(opzione.GetLSBLocation(), lista[iz]);
                        }
                    }
                    InitZone();
                }
            }
        }
        #endregion
    }
}
