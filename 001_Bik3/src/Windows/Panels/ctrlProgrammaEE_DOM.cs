/*
 * Edits the DOM section of a version-2 EEPROM image inside a WinForms panel: each zone's
 * chrono-thermostat settings, its weekly hour-by-hour program, and the blocks of DOM rules.
 * Selecting a zone rebuilds every zone control from ee.zone_cronoterm, and most zone handlers
 * write straight into those EEPROM objects and then call that selection handler again to redraw.
 * Handlers are detached while controls are filled and attached again afterwards, so filling does
 * not write back. gestEventi carries values between a fill and its change handler under the keys
 * "PDC", "USE_ZONE_TERM" and "VAL_TO_SET". Rule-grid edits change _internaBSlotList and set
 * domRulesNeedSave until the save button writes them.
 */
using CoreLib;
using CoreLib.EEProm;
using System;
using System.Windows.Forms;
using Bik3.EEprom;
using Bik3.Class;
using System.Collections.Generic;
using static Bik3.EEprom.CustomBitmaps;

namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl, PreShowMethod
    {
        /// <summary>
        /// Rebuilds all zone controls for the selected list entry. It reads the output chosen by
        /// the rdbTermoPdc radio buttons and its flags, so it runs again whenever the radio choice,
        /// the zone-temperature checkbox or a copy button changes the data.
        /// </summary>
        private void lstDomTermoZona_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isEEpromV2()) return;
            Bik3EEpromV2 ee = (Bik3EEpromV2)eeprom;
            int index = lstDomTermoZona.SelectedIndex;
            if (index < 0) return;
            ZoneCronoterm cz = ee.zone_cronoterm[index];

            // Holds 52 entries: the whole degrees 5 to 30 (26 values), each in a ",0" and a ",5"
            // variant.
            BITMAP16[] chTemp = new BITMAP16[30 * 2 - 5 * 2 + 2];

            int n =0 ;
            for (int i = 5; i <= 30; i++)
            {
                for (int j = 0; j <= 5; j += 5)
                {
                    chTemp[n] = new BITMAP16("", i + "," + j + "°");
                    // The tenths digit goes in the high byte and the whole degrees in the low
                    // byte, so "21,5°" is (5<<8)+21 = 1301. This must match how cz.temp stores the
                    // value, or no item is selected.
                    chTemp[n].IntValue = (j << 8) + i;
                    n++;
                }
            }

            FillComboBox(cmbDomTempEco, cz.temp[0], chTemp);
            FillComboBox(cmbDomTempNormal, cz.temp[1], chTemp);
            FillComboBox(cmbDomTempComfort, cz.temp[2], chTemp);

            int[] arrCaldOcNdx = ee.getDomOcIndexArray();
            int termId = 0;
            // With rdbTermoPdc1 checked, or with no radio checked, pdc_0 and termId 0 are used.
            // Radios 2 to 7 map to pdc_1_6[0..5] and termId 1 to 6.
            ZoneCronotermPdc domOc = cz.pdc_0;

            if (rdbTermoPdc2.Checked)
            {
                domOc = cz.pdc_1_6[0];
                termId = 1;
            }
            else if (rdbTermoPdc3.Checked)
            {
                domOc = cz.pdc_1_6[1];
                termId = 2;
            }
            else if (rdbTermoPdc4.Checked)
            {
                domOc = cz.pdc_1_6[2];
                termId = 3;
            }
            else if (rdbTermoPdc5.Checked)
            {
                domOc = cz.pdc_1_6[3];
                termId = 4;
            }
            else if (rdbTermoPdc6.Checked)
            {
                domOc = cz.pdc_1_6[4];
                termId = 5;
            }
            else if (rdbTermoPdc7.Checked)
            {
                domOc = cz.pdc_1_6[5];
                termId = 6;
            }

            // Removing and then adding the handler leaves each radio with exactly one
            // subscription, even though this method runs many times.
            rdbTermoPdc1.CheckedChanged -= RdbTermoPdc_CheckedChanged;
            rdbTermoPdc2.CheckedChanged -= RdbTermoPdc_CheckedChanged;
            rdbTermoPdc3.CheckedChanged -= RdbTermoPdc_CheckedChanged;
            rdbTermoPdc4.CheckedChanged -= RdbTermoPdc_CheckedChanged;
            rdbTermoPdc5.CheckedChanged -= RdbTermoPdc_CheckedChanged;
            rdbTermoPdc6.CheckedChanged -= RdbTermoPdc_CheckedChanged;
            rdbTermoPdc7.CheckedChanged -= RdbTermoPdc_CheckedChanged;

            rdbTermoPdc1.CheckedChanged += RdbTermoPdc_CheckedChanged;
            rdbTermoPdc2.CheckedChanged += RdbTermoPdc_CheckedChanged;
            rdbTermoPdc3.CheckedChanged += RdbTermoPdc_CheckedChanged;
            rdbTermoPdc4.CheckedChanged += RdbTermoPdc_CheckedChanged;
            rdbTermoPdc5.CheckedChanged += RdbTermoPdc_CheckedChanged;
            rdbTermoPdc6.CheckedChanged += RdbTermoPdc_CheckedChanged;
            rdbTermoPdc7.CheckedChanged += RdbTermoPdc_CheckedChanged;

            // Detached so that filling the checkbox does not run its handler, which would clear
            // oc_lettura and call this method again.
            chkDomTermoZonaTWS4.CheckedChanged -= ChkDomTermoZonaTWS4_CheckedChanged;
            FillCheckBox(chkDomTermoZonaTWS4, cz.pdc_zona, termId);
            gestEventi.AddParametro(chkDomTermoZonaTWS4, "PDC", domOc);
            chkDomTermoZonaTWS4.CheckedChanged += ChkDomTermoZonaTWS4_CheckedChanged;
            // Bit termId of pdc_zona chooses the reading-source list: DOM outputs when it is
            // clear, zones when it is set.
            bool useZoneT = cz.pdc_zona.GetAt(termId);

            cmbDomModuloLetturaTemp.SelectedIndexChanged -= CmbDomModuloLetturaTemp_SelectedIndexChanged;
            if (!useZoneT)
            {
                // Item 0 is NO-OP with value 0. Each output found by getDomOcIndexArray follows
                // with value index + 1.
                BITMAP8[] dom = new BITMAP8[1 + arrCaldOcNdx.Length];
                dom[0] = new BITMAP8("", _TL("NO-OP"));

                for (int k = 0; k < arrCaldOcNdx.Length; k++)
                {
                    int ndx = arrCaldOcNdx[k];
                    dom[k + 1] = new BITMAP8("", ee.GetNomeDom(ndx));
                    dom[k + 1].IntValue = ndx + 1;
                }

                FillComboBox(cmbDomModuloLetturaTemp, domOc.oc_lettura, dom);
            }
            else
            {
                // Zone mode lists NO-OP and then only zones whose type t is 8 or 9 and whose
                // sensor data byte equals 30. Each zone item carries value zone + 1.
                List<BITMAP8> zn = new List<BITMAP8>();
                byte[] dat = eeprom.GetDatiSensoriAsArray();

                BITMAP8 nssb = new BITMAP8("", _TL("NO-OP"));
                zn.Add(nssb);

                for (int k = 0; k < Bik3EEprom.MAX_ZONE; k++)
                {
                    GestoreZone.PosizioniZona flags;
                    int t = GetTipoSatFromIdLogico(k, out int nSensore, out flags);
                    if (t == 8 || t == 9)
                    {
                        // The sensor number comes back 1-based. Values outside sensoriR or dat are skipped.
                        nSensore--;
                        if (nSensore >= 0 && nSensore < eeprom.sensoriR.Length && dat.Length > nSensore && dat[nSensore] == 30)
                        {
                            nssb = new BITMAP8("", ee.GetNomeZona(k));
                            nssb.IntValue = k + 1;
                            zn.Add(nssb);
                        }
                    }
                }

                FillComboBox(cmbDomModuloLetturaTemp, domOc.oc_lettura, zn.ToArray());
            }
            // Records which list is shown so the offset handler knows how to read the selected
            // value.
            gestEventi.AddParametro(cmbDomModuloLetturaTemp, "USE_ZONE_TERM", useZoneT);
            cmbDomModuloLetturaTemp.SelectedIndexChanged += CmbDomModuloLetturaTemp_SelectedIndexChanged;
            // Called by hand because the handler was detached during the fill, so the offset combo
            // still has to be matched to the current selection.
            CmbDomModuloLetturaTemp_SelectedIndexChanged(null, null);

            // Lists NO-OP plus all MAX_OC outputs with values 1 to MAX_OC. Unlike the reading
            // list, it is not filtered by getDomOcIndexArray.
            BITMAP8[] chTermPdc = new BITMAP8[Bik3EEprom.MAX_OC + 1];
            chTermPdc[0] = new BITMAP8("", _TL("NO-OP"));
            for (int i = 0; i < Bik3EEprom.MAX_OC; i++)
            {
                chTermPdc[i + 1] = new BITMAP8("", ee.GetNomeDom(i));
                chTermPdc[i + 1].IntValue = i + 1;
            }

            FillComboBox(cmbDomModuloAttivaTemp, domOc.oc_attuat, chTermPdc);

            cmbDomModuloAssociaStanza.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDomModuloAssociaStanza.SelectedIndexChanged -= CmbDomModuloAssociaStanza_SelectedIndexChanged;
            // Packs the zone and output into one room cross-reference code: list index 0 gives 1,
            // index 1 gives 2, any other index gives 3, and termId is added in bits 2 and up. For
            // example, index 1 with termId 3 gives 2 + (3<<2) = 14.
            int zone = (index == 1 ? 2 : (index == 0 ? 1 : 3)) + ((int)termId << 2);

            // The "-" item has key -1 and is the default. Only rooms that are free (0) or already
            // bound to this code are listed, and the bound room is selected.
            cmbDomModuloAssociaStanza.Items.Clear();
            cmbDomModuloAssociaStanza.Items.Add(new CoreLib.Class.Utils.CmbItem(-1, "-"));
            cmbDomModuloAssociaStanza.SelectedIndex = 0;

            for (int i = 0; i < Bik3EEpromV2.MAX_STANZE; i++)
            {
                if (ee.stanze_zt_xref[i].IntValue == 0 || ee.stanze_zt_xref[i].IntValue == zone)
                {
                    CoreLib.Class.Utils.CmbItem cmi = new CoreLib.Class.Utils.CmbItem(i, ee.GetNomeStanza(i));
                    cmbDomModuloAssociaStanza.Items.Add(cmi);
                    if (ee.stanze_zt_xref[i].IntValue == zone)
                    {
                        cmbDomModuloAssociaStanza.SelectedItem = cmi;
                    }
                }
            }
            gestEventi.AddParametro(cmbDomModuloAssociaStanza, "VAL_TO_SET", zone);
            cmbDomModuloAssociaStanza.SelectedIndexChanged += CmbDomModuloAssociaStanza_SelectedIndexChanged;

            // The summer checkbox edits bit 0 of cz.opzioni.
            FillCheckBox(chkDomTermoEstate, cz.opzioni, 0);

            //DATAGRID DOM PROG
            if (dgDomTemp.Columns.Count < 25)
            {
                dgDomTemp.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dgDomTemp.Columns[0].Width = 60;

                for (int i = 0; i < 24; i++)
                {
                    DataGridViewComboBoxColumn dcb = new DataGridViewComboBoxColumn();
                    dcb.Items.Add(_TL("OFF"));
                    dcb.Items.Add(_TL("ECO"));
                    dcb.Items.Add(_TL("NORMAL"));
                    dcb.Items.Add(_TL("COMFORT"));
                    dcb.Name = "dgcTemph" + i;
                    dcb.HeaderText = i.ToString("00");
                    dcb.Width = 60;
                    dgDomTemp.Columns.Add(dcb);
                }

                dgDomTemp.Columns[0].Frozen = true;
            }

            dgDomTemp.CellValueChanged -= DgDomTemp_CellValueChanged;

            // Tag holds the zone being shown, so the cell handler writes into the zone that was
            // loaded, not the current list index.
            dgDomTemp.Tag = cz;
            dgDomTemp.Rows.Clear();

            for (int i = 0; i < 7; i++)
            {
                dgDomTemp.Rows.Add();
                string day;

                switch (i)
                {
                    case 0:
                        day = _TL("Lunedì");
                        break;
                    case 1:
                        day = _TL("Martedì");
                        break;
                    case 2:
                        day = _TL("Mercoledì");
                        break;
                    case 3:
                        day = _TL("Giovedì");
                        break;
                    case 4:
                        day = _TL("Venerdì");
                        break;
                    case 5:
                        day = _TL("Sabato");
                        break;
                    case 6:
                        day = _TL("Domenica");
                        break;
                    default:
                        throw new NotSupportedException();
                }

                dgDomTemp[0, i].Value = day;

                for (int j = 0; j < 24; j++)
                {
                    // Each hour takes 2 bits, four hours to a byte. For example, hour 10 uses byte
                    // 2, bits 4 (low) and 5 (high), and value = bit5*2 + bit4, where 0 is OFF, 1
                    // ECO, 2 NORMAL and 3 COMFORT.
                    int b4 = j / 4;
                    int b2 = (j % 4) * 2;

                    int value = ((cz.prog[i][b4].GetAt(b2 + 1) ? 1 : 0) << 1) + (cz.prog[i][b4].GetAt(b2 + 0) ? 1 : 0);
                    dgDomTemp[1 + j, i].Value = (value == 0 ? _TL("OFF") : (value == 1 ? _TL("ECO") : (value == 2 ? _TL("NORMAL") : _TL("COMFORT"))));
                }
            }

            dgDomTemp.CellValueChanged += DgDomTemp_CellValueChanged;
        }

        private void ChkDomTermoZonaTWS4_CheckedChanged(object sender, EventArgs e)
        {
            // Finds the output object stored during the last zone fill. It is null until a zone
            // has been shown.
            ZoneCronotermPdc cp = (ZoneCronotermPdc)gestEventi.GetParametro(chkDomTermoZonaTWS4, "PDC", null);
            if (cp != null)
            {
                // Clears the reading source because its value means something else in output mode
                // and in zone mode. Redrawing then rebuilds the list for the new mode.
                cp.oc_lettura.IntValue = 0;

                lstDomTermoZona_SelectedIndexChanged(null, null);
            }
        }
        private void RdbTermoPdc_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the radio that loses the check and for the one that gains
            // it, so only the gaining one redraws.
            if (((RadioButton)sender).Checked)
            {
                lstDomTermoZona_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Keeps at most one room bound to the current code: every room holding that code is
        /// cleared, then the chosen room gets it. Choosing "-" (key -1) just leaves all of them
        /// cleared.
        /// </summary>
        private void CmbDomModuloAssociaStanza_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bik3EEpromV2 ee = (Bik3EEpromV2)eeprom;
            int val = (int)gestEventi.GetParametro(cmbDomModuloAssociaStanza, "VAL_TO_SET", 0);
            int cm = (int)((CoreLib.Class.Utils.CmbItem)((ComboBox)sender).SelectedItem).chiave;
            foreach (BITMAP8 bb in ee.stanze_zt_xref)
            {
                if (bb.IntValue == val)
                {
                    bb.IntValue = 0;
                }
            }
            if (cm >= 0 && cm < ee.stanze_zt_xref.Length)
            {
                ee.stanze_zt_xref[cm].IntValue = val;
            }
        }

        private void btnDomTermoCopyLunVen_Click(object sender, EventArgs e)
        {
            if (dgDomTemp.SelectedCells.Count == 0) return;
            if (!isEEpromV2()) return;
            Bik3EEpromV2 ee = (Bik3EEpromV2)eeprom;
            int index = lstDomTermoZona.SelectedIndex;
            if (index < 0) return;
            ZoneCronoterm cz = ee.zone_cronoterm[index];

            // The row of the first selected cell is the source day. Its raw program bytes are
            // copied to Monday–Friday (rows 0–4), and the grid is then redrawn from the data.
            int selRow = dgDomTemp.SelectedCells[0].RowIndex;
            for (int i = 0; i < 5; i++)
            {
                if (i != selRow)
                {
                    for (int j = 0; j < cz.prog[selRow].Length; j++)
                    {
                        cz.prog[i][j].IntValue = cz.prog[selRow][j].IntValue;
                    }
                }
            }

            lstDomTermoZona_SelectedIndexChanged(null, null);
        }
        private void btnDomTermoCopyLunDom_Click(object sender, EventArgs e)
        {
            if (dgDomTemp.SelectedCells.Count == 0) return;
            if (!isEEpromV2()) return;
            Bik3EEpromV2 ee = (Bik3EEpromV2)eeprom;
            int index = lstDomTermoZona.SelectedIndex;
            if (index < 0) return;
            ZoneCronoterm cz = ee.zone_cronoterm[index];

            int selRow = dgDomTemp.SelectedCells[0].RowIndex;
            // Same as the Monday–Friday copy, but the selected day's bytes go to all seven days.
            for (int i = 0; i < 7; i++)
            {
                if (i != selRow)
                {
                    for (int j = 0; j < cz.prog[selRow].Length; j++)
                    {
                        cz.prog[i][j].IntValue = cz.prog[selRow][j].IntValue;
                    }
                }
            }

            lstDomTermoZona_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Reverses the grid decoding: the chosen text becomes a 2-bit level that is written into
        /// the hour's bit pair of the zone kept in Tag.
        /// </summary>
        private void DgDomTemp_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ZoneCronoterm cz = (ZoneCronoterm)dgDomTemp.Tag;
            string val = dgDomTemp[e.ColumnIndex, e.RowIndex].Value.ToString();
            // Any text that is not OFF, ECO or NORMAL is taken as COMFORT (3).
            int v = val == _TL("OFF") ? 0 : (val == _TL("ECO") ? 1 : (val == _TL("NORMAL") ? 2 : 3));
            int row = e.RowIndex;
            // Column 0 holds the day name, so grid column 1 is hour 0. For example, column 11 is
            // hour 10, which is byte 2, bits 4 and 5.
            int col = e.ColumnIndex - 1;
            int col4 = col / 4;
            int col2 = (col % 4) * 2;
            bool cat = (v & 2) > 0;
            bool cas = (v & 1) > 0;

            cz.prog[row][col4].SetAt(col2 + 0, cas);
            cz.prog[row][col4].SetAt(col2 + 1, cat);
        }

        private void CmbDomModuloLetturaTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isEEpromV2()) return;
            Bik3EEpromV2 ee = (Bik3EEpromV2)eeprom;
            // Builds 63 offsets from -3.1° to +3.1° in steps of 0.1, stored as signed -31 to 31.
            // For example, i = 0 gives "-3.1°" and -31, and i = 31 gives 0.
            BITMAP8[] chTemp = new BITMAP8[31 * 2 + 1];

            {
                for (int i = 0; i < 63; i++)
                {
                    string s = (-3.1 + i * 0.1).ToString() + "°";
                    chTemp[i] = new BITMAP8("", s);
                    chTemp[i].FromSignedInt(-31 + i);
                }

                if ((bool)gestEventi.GetParametro(cmbDomModuloLetturaTemp, "USE_ZONE_TERM", false))
                {
                    // In zone mode the item value is zone + 1, so 0 (NO-OP) disables the offset
                    // combo.
                    bool f = cmbDomModuloLetturaTemp.SelectedItem != null && ((CoreLib.Class.Utils.FlagContainer)cmbDomModuloLetturaTemp.SelectedItem).bitmap.IntValue > 0;
                    cmbDomTempOffsetT.Enabled = f;
                    if (f)
                    {
                        int index = ((CoreLib.Class.Utils.FlagContainer)cmbDomModuloLetturaTemp.SelectedItem).bitmap.IntValue;
                        // The zone's sensor number comes back 1-based, so the offset is byte 1 of
                        // sensoriR[nSensore - 1].
                        GetTipoSatFromIdLogico(index - 1, out int nSensore, out GestoreZone.PosizioniZona posizione);
                        FillComboBox(cmbDomTempOffsetT, eeprom.sensoriR[nSensore - 1][1], chTemp, true, 63);
                    }
                    return;
                }

                // Value 0 is NO-OP; the others are the output index plus one.
                int idx = cmbDomModuloLetturaTemp.SelectedItem == null ? -1 : ee.getDomOcIndex(((CoreLib.Class.Utils.FlagContainer)cmbDomModuloLetturaTemp.SelectedItem).bitmap.IntValue - 1);
                // The offset combo is enabled only when the selected output maps to a DOM_pgm
                // index. Byte 1 of that entry holds the offset.
                cmbDomTempOffsetT.Enabled = idx >= 0;
                if (idx >= 0)
                {
                    FillComboBox(cmbDomTempOffsetT, ee.DOM_pgm[idx][1], chTemp, true, 63);
                }
            }
        }
        /// <summary>
        /// Fills the rule grid from the selected block in _internaBSlotList, one row per rule,
        /// turning each stored code back into the text the combo cells show.
        /// </summary>
        private void lstDomBlocchiRegole_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isEEpromV2()) return;
            Bik3EEpromV2 ee = (Bik3EEpromV2)eeprom;

            // While this flag is set, clearing the grid does not make the RowsRemoved handler
            // delete the block's rules.
            disable_domgrid_rowdelete = true;
            dgDomRegole.Rows.Clear();
            disable_domgrid_rowdelete = false;

            if (lstDomBlocchiRegole.SelectedIndex >= 0)
            {
                int l = lstDomBlocchiRegole.SelectedIndex;
                foreach (Bik3EEpromV2._InternalDomSlotObj io in ee._internaBSlotList[l])
                {
                    int r = dgDomRegole.Rows.Add();
                    DataGridViewButtonCell dgcDel = (DataGridViewButtonCell)dgDomRegole["dgcDomRegDel", r];
                    dgcDel.ToolTipText = _TL("Rimuovi regola");
                    dgcDel.Value = "X";
                    ((DataGridViewComboBoxCell)dgDomRegole["dgcDomRegOpLogic", r]).Value = ee.getDomOpLogicString(io.oplogic);
                    ((DataGridViewComboBoxCell)dgDomRegole["dgcDomRegSel", r]).Value = ee.getDomSelString(io.sel);

                    DataGridViewComboBoxCell dgcDomRegObj = (DataGridViewComboBoxCell)dgDomRegole["dgcDomRegObj", r];

                    // Selectors 18 and 19 show obj as "high:low" (hours:minutes). Selectors 20 and
                    // 21 show it as "low/high" (day/month). For example, obj 0x0C1E gives "12:30"
                    // or "30/12".
                    if (io.sel == 18 || io.sel == 19)
                    {
                        int x = (io.obj & 0xFF00) >> 8;
                        int y = (io.obj & 0x00FF);
                        dgcDomRegObj.Value = x.ToString("00") + ":" + y.ToString("00");
                    }
                    else if (io.sel == 20 || io.sel == 21)
                    {
                        int x = (io.obj & 0xFF00) >> 8;
                        int y = (io.obj & 0x00FF);
                        dgcDomRegObj.Value = y.ToString("00") + "/" + x.ToString("00");
                    }
                    else
                    {
                        // Other selectors store a zero-based index, shown as index + 1. 0xFFFF is
                        // shown as "0".
                        dgcDomRegObj.Value = (io.obj == 0xFFFF ? "0" : (io.obj + 1).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Fills the object combo of one rule row with the choices for the selector code selIndex
        /// and tries to reselect the previous value. Rows, codes of 0 or below, and an empty block
        /// selection are ignored.
        /// </summary>
        private void loadGridDomObjColumn(int nRow, int selIndex)
        {
            if (!isEEpromV2()) return;
            Bik3EEpromV2 ee = (Bik3EEpromV2)eeprom;

            if (dgDomRegole.Rows.Count <= nRow) return;
            if (selIndex <= 0) return;
            int l = lstDomBlocchiRegole.SelectedIndex;
            if (l < 0) return;

            DataGridViewComboBoxCell dgc = (DataGridViewComboBoxCell)dgDomRegole["dgcDomRegObj", nRow];

            int oldSelIndex = ee._internaBSlotList[l][nRow].obj;
            // The old value is turned into the text the numbered lists use: -1 becomes "0",
            // anything else becomes obj + 1. The list item equal to that text is reselected.
            string valOldSel = oldSelIndex == -1 ? "0" : (oldSelIndex + 1).ToString();

            dgc.Items.Clear();
            if (selIndex == 18 || selIndex == 19)
            {
                // Offers all 1440 minutes of a day, from "00:00" to "23:59".
                for (int j = 0; j < 1440; j++)
                {
                    int b1 = (j / 60);
                    string val = b1.ToString("00") + ":";
                    int b2 = (j % 60);
                    val += b2.ToString("00");
                    dgc.Items.Add(val);
                    if (val == valOldSel) dgc.Value = val;
                }
            }
            else if (selIndex == 20 || selIndex == 21)
            {
                // Walks through 2016, a leap year, so the list has 366 "dd/MM" entries including
                // 29/02.
                for (DateTime jj = new DateTime(2016, 1, 1); jj.Year == 2016; jj = jj.AddDays(1))
                {
                    string val = jj.ToString("dd/MM");
                    dgc.Items.Add(val);
                    if (val == valOldSel) dgc.Value = val;
                }
            }
            else
            {
                // Picks the list length from the selector range. Selectors outside these ranges
                // get an empty list.
                int max = 0;
                if (selIndex >= 1 && selIndex <= 4)
                {
                    max = Bik3EEprom.MAX_ZONE;
                }
                else if (selIndex >= 8 && selIndex <= 12)
                {
                    max = Bik3EEprom.MAX_SETTORI;
                }
                else if ((selIndex >= 32 && selIndex <= 33) || (selIndex >= 13 && selIndex <= 14))
                {
                    max = Bik3EEprom.MAX_OC;
                }
                else if (selIndex >= 34 && selIndex <= 34)
                {
                    max = Bik3EEprom.MAX_SCENARI;
                }
                else if (selIndex >= 16 && selIndex <= 17)
                {
                    max = 15;
                }
                else if (selIndex >= 28 && selIndex <= 30)
                {
                    max = 3600;
                }

                // Items are "1" to max, matching the obj + 1 shown for a stored zero-based index.
                for (int j = 0; j < max; j++)
                {
                    int b1 = j + 1;
                    string val = b1.ToString();
                    dgc.Items.Add(val);
                    if (val == valOldSel) dgc.Value = val;
                }
            }
        }

        private void dgDomRegole_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancelling a data error (for example, a cell value that is not in its combo's item
            // list) stops the grid's default error handling.
            e.Cancel = true;
        }
        /// <summary>
        /// Writes one edited rule cell back into the selected block and sets domRulesNeedSave only
        /// when the stored value really changes.
        /// </summary>
        private void dgDomRegole_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!isEEpromV2()) return;
            Bik3EEpromV2 ee = (Bik3EEpromV2)eeprom;

            int lstNdx = lstDomBlocchiRegole.SelectedIndex;
            if (lstNdx < 0) return;
            // New grid rows have no rule yet, so the block is padded with default rule objects
            // until the row index exists.
            if (ee._internaBSlotList == null || ee._internaBSlotList.Count <= lstNdx) return;
            while (ee._internaBSlotList[lstNdx].Count <= e.RowIndex) ee._internaBSlotList[lstNdx].Add(new Bik3EEpromV2._InternalDomSlotObj());

            // The value may be null, for example after the selector cell is cleared below.
            string val = dgDomRegole[e.ColumnIndex, e.RowIndex].Value?.ToString();

            // Resets the delete button on every edit, so rows added by typing also show the "X".
            DataGridViewButtonCell dgc = (DataGridViewButtonCell)dgDomRegole[dgcDomRegDel.Index, e.RowIndex];
            dgc.ToolTipText = _TL("Rimuovi regola");
            dgc.Value = "X";

            switch (e.ColumnIndex)
            {
                case 1: //OpLogic
                    // |= keeps the flag set once any change is made; nothing here ever clears it.
                    ee.domRulesNeedSave |= (ee._internaBSlotList[lstNdx][e.RowIndex].oplogic != ee.getDomOpLogicCode(val));
                    ee._internaBSlotList[lstNdx][e.RowIndex].oplogic = ee.getDomOpLogicCode(val);
                    break;
                case 2: //Sel
                    int selIndex = ee.getDomSelCode(val);
                    // An unknown selector text (code 0 or below) clears the cell and leaves the
                    // stored rule as it was.
                    if (selIndex > 0)
                    {
                        ee.domRulesNeedSave |= (ee._internaBSlotList[lstNdx][e.RowIndex].sel != selIndex);
                        ee._internaBSlotList[lstNdx][e.RowIndex].sel = selIndex;
                        loadGridDomObjColumn(e.RowIndex, ee._internaBSlotList[lstNdx][e.RowIndex].sel);
                    }
                    else
                    {
                        ((DataGridViewComboBoxCell)dgDomRegole[dgcDomRegSel.Index, e.RowIndex]).Value = null;
                        break;
                    }
                    break;
                case 3: //Obj
                    // Reverses the display packing: "hh:mm" puts the hour in the high byte,
                    // "dd/MM" puts the month in the high byte. For example, "30/12" becomes
                    // (12<<8)+30 = 3102.
                    if (val.Contains(":"))
                    {
                        int b1 = int.Parse(val.Split(':')[0]);
                        int b2 = int.Parse(val.Split(':')[1]);
                        int b12 = (b1 << 8) + b2;
                        ee.domRulesNeedSave |= (ee._internaBSlotList[lstNdx][e.RowIndex].obj != b12);
                        ee._internaBSlotList[lstNdx][e.RowIndex].obj = b12;
                    }
                    else if (val.Contains("/"))
                    {
                        int b1 = int.Parse(val.Split('/')[0]);
                        int b2 = int.Parse(val.Split('/')[1]);
                        int b12 = (b2 << 8) + b1;
                        ee.domRulesNeedSave |= (ee._internaBSlotList[lstNdx][e.RowIndex].obj != b12);
                        ee._internaBSlotList[lstNdx][e.RowIndex].obj = b12;
                    }
                    else
                    {
                        // Numbered text is stored zero-based. "0" becomes -1, which is stored as
                        // 0xFFFF and shown again as "0".
                        int value = int.Parse(val);
                        value--;
                        if (value < 0) value = 0xFFFF;
                        ee.domRulesNeedSave |= (ee._internaBSlotList[lstNdx][e.RowIndex].obj != value);
                        ee._internaBSlotList[lstNdx][e.RowIndex].obj = value;
                    }
                    break;
            }
        }

        private void btnDomRulesSave_Click(object sender, EventArgs e)
        {
            if (!isEEpromV2()) return;
            Bik3EEpromV2 ee = (Bik3EEpromV2)eeprom;
            // Writes the edited rule blocks back through the EEPROM object and then confirms with
            // a message box.
            ee.SaveInternalBSlotList();
            MessageBox.Show(_TL("Regole salvate con successo"), _TL("Regole DOM"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void dgDomRegole_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Skipped while the grid is being cleared for a reload. Otherwise, deleting a row
            // removes the rule at the same index, so the grid and the block stay aligned.
            if (disable_domgrid_rowdelete) return;
            if (!isEEpromV2()) return;
            Bik3EEpromV2 ee = (Bik3EEpromV2)eeprom;
            int lstNdx = lstDomBlocchiRegole.SelectedIndex;
            if (lstNdx < 0) return;
            if (ee._internaBSlotList == null || ee._internaBSlotList.Count <= lstNdx) return;
            // Rows past the end of the block, such as a new row that was never edited, have no
            // stored rule to remove.
            if (ee._internaBSlotList[lstNdx].Count <= e.RowIndex) return;
            ee._internaBSlotList[lstNdx].RemoveAt(e.RowIndex);
        }
    }
}
