/*
 * Event handlers for the home-automation tab of the EEPROM programming panel. They read and edit a
 * version-2 image: room names and room membership bitmaps, per-output input types, icon, timing
 * and status flags, scenario operations, and the module type stored for each output. Every handler
 * returns at once unless isEEpromV2() holds, and then casts eeprom to Bik3EEpromV2. The type for
 * each output lives in the sensor-data byte array at GetDomStartIndex() plus the output's
 * getDomOcIndex. cmbModuloDomLoad copies that byte into a combo, and cmbModuloDomChangeType writes
 * the combo's choice back; both then call ReloadParamDOM.
 */
using System;
using System.Windows.Forms;
using CoreLib.EEProm;
using Bik3.Class;
using Bik3.EEprom;
using static CoreLib.Class.Utils;
using System.Collections.Generic;
using static Bik3.EEprom.CustomBitmaps;
using Bik3.MyUserControls;
using CoreLib.Class;

namespace Bik3.Windows.Panels
{
    partial class ctrlProgrammaEE
    {
        /// <summary>
        /// Shows the selected room: its name string and a checklist of every output, with the
        /// room's own bitmaps supplying the checked states.
        /// </summary>
        void lstDomStanze_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isEEpromV2())
                return;
            if (lstDomStanze.SelectedIndex >= 0)
            {
                int q = lstDomStanze.SelectedIndex;
                Bik3EEpromV2 _eeprom = (Bik3EEpromV2)eeprom;

                FillStringTextBox(txtDomStringaStanza, _eeprom.DOM_stanze_str[q]);

                BITMAP_N[] values, bitmaps;

                // select stanze
                values = _eeprom.DOM_stanze[q];

                // select oc
                bitmaps = new BITMAP_N[Bik3EEprom.MAX_OC];
                // Each output i gets a one-bit BITMAP8 that marks bit i % 8. Its label also
                // records how many rooms, across all of DOM_stanze, contain that output.
                for (int i = 0; i < Bik3EEprom.MAX_OC; i++)
                {
                    bitmaps[i] = new BITMAP8("", _eeprom.GetNomeDom(i));
                    bitmaps[i].SetAt(i % 8, true);

                    int count = 0;
                    // conto le occorrenze
                    int bindex = i / 8;
                    int cindex = i % 8;
                    for (int j = 0; j < _eeprom.DOM_stanze.Length; j++)
                    {
                        if (_eeprom.DOM_stanze[j][bindex].GetAt(cindex))
                        {
                            // esiste
                            count++;
                        }
                    }
                    // The count is shown only when an output belongs to more than one room, e.g.
                    // "Name (x3)".
                    if (count > 1)
                    {
                        // visualizzo la ripetizione
                        bitmaps[i].Descrizione += string.Format(" (x{0})", count);
                    }
                }

                FillCheckListBox(chkLstDomStanzeOc, values, bitmaps);
            }
        }

        void lstDomModuloParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isEEpromV2())
                return;
            Bik3EEpromV2 _eeprom = (Bik3EEpromV2)eeprom;

            if (lstDomModuloParam.SelectedIndex < 0)
                return;

            int key = (int)((CmbItem)lstDomModuloParam.SelectedItem).chiave;
            Oc oc = _eeprom.oc[key];
        }

        void lstDomParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isEEpromV2())
                return;
            Bik3EEpromV2 _eeprom = (Bik3EEpromV2)eeprom;

            // Loads the module combo from the stored type, then reads back whatever it ended up
            // selecting. That is either the stored module or the first item, if the stored key
            // isn't among the items. The parameters are reloaded for that module.
            if (lstDomParam.SelectedIndex >= 0)
            {
                // recupero la chiave dal listbox
                int key = (int)((CmbItem)lstDomParam.SelectedItem).chiave;

                // recupero l'indice dall'array dei parametri
                int index = _eeprom.getDomOcIndex(key);

                // carico i valori degli ingressi
                Oc oc = _eeprom.oc[key];

                cmbModuloDomLoad(lstDomParam, cmbModuloDomType);

                int modulo = (int)((CmbItem)cmbModuloDomType.SelectedItem).chiave;

                // carica i parametri
                ReloadParamDOM(modulo, index);

            }
        }

        /// <summary>
        /// Fills the whole editor for the selected output: input types, name string, icon, room
        /// membership, status flag and time.
        /// </summary>
        void lstUsciteDom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isEEpromV2())
                return;
            if (lstUsciteDom.SelectedIndex >= 0)
            {
                int key = (int)((CmbItem)lstUsciteDom.SelectedItem).chiave;

                Bik3EEpromV2 _eeprom = (Bik3EEpromV2)eeprom;

                // carico i valori degli ingressi
                Oc oc = _eeprom.oc[key];

                // recupero l'indice dall'array dei parametri
                int index = _eeprom.getDomOcIndex(key);

                cmbModuloDomLoad(lstUsciteDom, cmbDomTypeDom);


                // IN2 and IN3 share byte DOM_ingr[index][2]. IN2 uses bits 0-1 (mask 0x03, values
                // 0-3) and IN3 uses bits 2-3 (mask 0x0C, values 0, 4, 8, 12). For example, a byte
                // of 0x06 shows IN2 = Uscita (0x02) and IN3 = Scenario (0x04).
                BITMAP8[] inValues2 = new BITMAP8[4] { new BITMAP8("", _TL("NOP")), new BITMAP8("", _TL("Scenario")), new BITMAP8("", _TL("Uscita")), new BITMAP8("", _TL("Zona")) };
                inValues2[0].IntValue = 0x00;
                inValues2[1].IntValue = 0x01;
                inValues2[2].IntValue = 0x02;
                inValues2[3].IntValue = 0x03;

                BITMAP8[] inValues3 = new BITMAP8[4] { new BITMAP8("", _TL("NOP")), new BITMAP8("", _TL("Scenario")), new BITMAP8("", _TL("Uscita")), new BITMAP8("", _TL("Zona")) };
                inValues3[0].IntValue = 0x00;
                inValues3[1].IntValue = 0x04;
                inValues3[2].IntValue = 0x08;
                inValues3[3].IntValue = 0x0C;


                // correzione crash dovuto al doppio ingresso di CmbDomINXType_SelectedIndexChanged
                cmbDomIN2Type.SelectedIndexChanged -= CmbDomINXType_SelectedIndexChanged;
                // Removing the handler before adding it keeps at most one subscription, however
                // many times this output view is reloaded.
                cmbDomIN2Type.SelectedIndexChanged += CmbDomINXType_SelectedIndexChanged;
                FillComboBox(cmbDomIN2Type, _eeprom.DOM_ingr[index][2], inValues2, true, 0x03);
                FillComboBox(cmbDomIN3Type, _eeprom.DOM_ingr[index][2], inValues3, true, 0x0C);
                cmbDomIN3Type.SelectedIndexChanged -= CmbDomINXType_SelectedIndexChanged;
                cmbDomIN3Type.SelectedIndexChanged += CmbDomINXType_SelectedIndexChanged;

                // The handler is invoked directly so that the controls depending on each input
                // type refresh for the newly loaded values.
                CmbDomINXType_SelectedIndexChanged(cmbDomIN2Type, null);
                CmbDomINXType_SelectedIndexChanged(cmbDomIN3Type, null);

                // carico la stringa
                FillStringTextBox(txtStringaDom, eeprom.stringhe.oc[key]);

                qcmbDomIco.SetImageList(imgListOcType);

                // The icon type is the upper nibble of param[4]: entry i has value i << 4 under
                // mask 0xF0. For example, 0x90 selects entry 9, which is OCIconLight.
                BITMAP8[] inOcType = new BITMAP8[16];
                for (int i = 0; i < inOcType.Length; i++)
                {
                    inOcType[i] = new BITMAP8(getOcTypeIconName(i), "");
                    inOcType[i].IntValue = (i << 4);
                }

                FillComboBox(qcmbDomIco, oc.param[4], inOcType, true, 0xF0);


                // ItemCheck is detached while the list is rebuilt, so items added in their checked
                // state are not written back into DOM_stanze.
                chkLstDomAssStanze.ItemCheck -= ChkLstDomAssStanze_ItemCheck;
                chkLstDomAssStanze.Items.Clear();
                // The list shows 16 rooms. Each row's tag encodes "room_byte_bit" for this output:
                // byte key / 8 and bit key % 8. For example, key 11 in room 3 gives "3_1_3".
                // ChkLstDomAssStanze_ItemCheck parses these tags.
                string[] tags = new string[16];
                for (int i = 0; i < 16; i++)
                {
                    int bindex = (key) / 8;
                    int cindex = (key) % 8;
                    tags[i] = i + "_" + bindex + "_" + cindex;
                    chkLstDomAssStanze.Items.Add(_eeprom.GetNomeStanza(i), _eeprom.DOM_stanze[i][bindex].GetAt(cindex));
                }
                chkLstDomAssStanze.Tag = tags;
                chkLstDomAssStanze.ItemCheck += ChkLstDomAssStanze_ItemCheck;

                // The status-report checkbox reads the same param[4] byte whose upper nibble holds
                // the icon type.
                FillCheckBox(chkDomComunicaStato, oc.param[4], 2);

                qTimeDom.AssignBitmap(oc.tempo);
            }
        }

        /// <summary>
        /// Maps an icon index 0-15 to its translated name. The name pairs with the value i &lt;&lt;
        /// 4 used in the icon combo. Any other index gives an empty string.
        /// </summary>
        string getOcTypeIconName(int n)
        {
            switch (n)
            {
                case 0:
                    return _TL("OCIconOutlet");
                case 1:
                    return _TL("OCIconBlinds");
                case 2:
                    return _TL("OCIconClosets");
                case 3:
                    return _TL("OCIconCurtain");
                case 4:
                    return _TL("OCIconDoor");
                case 5:
                    return _TL("OCIconDrawer");
                case 6:
                    return _TL("OCIconFans");
                case 7:
                    return _TL("OCIconGarage");
                case 8:
                    return _TL("OCIconGate");
                case 9:
                    return _TL("OCIconLight");
                case 10:
                    return _TL("OCIconDimmer");
                case 11:
                    return _TL("OCIconShutter");
                case 12:
                    return _TL("OCIconSprinklers");
                case 13:
                    return _TL("OCIconThermostat");
                case 14:
                    return _TL("OCIconValve");
                case 15:
                    return _TL("OCIconWindow");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Writes one room-membership bit when a row of the association list is toggled. The room,
        /// byte and bit come from the row's "room_byte_bit" tag.
        /// </summary>
        void ChkLstDomAssStanze_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!isEEpromV2())
                return;

            Bik3EEpromV2 _eeprom = (Bik3EEpromV2)eeprom;

            if (chkLstDomAssStanze.SelectedIndex < 0)
                return;
            string[] sa = (string[])chkLstDomAssStanze.Tag;
            int q = chkLstDomAssStanze.SelectedIndex;
            // The guard skips the write when the tag array has no entry for the row, or when the
            // entry has no underscore.
            if (sa.Length > q)
            {
                string s = sa[q];
                if (s.Contains("_"))
                {
                    int stanza_index = int.Parse(s.Split('_')[0]);
                    int bindex = int.Parse(s.Split('_')[1]);
                    int cindex = int.Parse(s.Split('_')[2]);
                    // ItemCheck fires before the checkbox changes state, so the new state has to
                    // be taken from e.NewValue and not from the list.
                    _eeprom.DOM_stanze[stanza_index][bindex].SetAt(cindex, e.NewValue == CheckState.Checked);
                }
            }
        }

        /// <summary>
        /// Shows the selected scenario: its name and the eight operation combos, one for each of
        /// scenari[0..7].
        /// </summary>
        void lstScenariDom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isEEpromV2())
                return;
            Bik3EEpromV2 _eeprom = (Bik3EEpromV2)eeprom;

            int q = lstDomNumScenario.SelectedIndex;

            if (q >= 0)
            {
                Scenari[] scenari = _eeprom.scenari[q];
                FillStringTextBox(txtScenarioDomStr, _eeprom.stringhe.scenario[q]);

                // The sel and num of each operation are stored on its combo through gestEventi,
                // under the keys "OP_SEL" and "OP_NUM".
                gestEventi.AddParametro(cmbScenarioDomOp1, "OP_SEL", scenari[0].sel);
                gestEventi.AddParametro(cmbScenarioDomOp2, "OP_SEL", scenari[1].sel);
                gestEventi.AddParametro(cmbScenarioDomOp3, "OP_SEL", scenari[2].sel);
                gestEventi.AddParametro(cmbScenarioDomOp4, "OP_SEL", scenari[3].sel);
                gestEventi.AddParametro(cmbScenarioDomOp5, "OP_SEL", scenari[4].sel);
                gestEventi.AddParametro(cmbScenarioDomOp6, "OP_SEL", scenari[5].sel);
                gestEventi.AddParametro(cmbScenarioDomOp7, "OP_SEL", scenari[6].sel);
                gestEventi.AddParametro(cmbScenarioDomOp8, "OP_SEL", scenari[7].sel);

                gestEventi.AddParametro(cmbScenarioDomOp1, "OP_NUM", scenari[0].num);
                gestEventi.AddParametro(cmbScenarioDomOp2, "OP_NUM", scenari[1].num);
                gestEventi.AddParametro(cmbScenarioDomOp3, "OP_NUM", scenari[2].num);
                gestEventi.AddParametro(cmbScenarioDomOp4, "OP_NUM", scenari[3].num);
                gestEventi.AddParametro(cmbScenarioDomOp5, "OP_NUM", scenari[4].num);
                gestEventi.AddParametro(cmbScenarioDomOp6, "OP_NUM", scenari[5].num);
                gestEventi.AddParametro(cmbScenarioDomOp7, "OP_NUM", scenari[6].num);
                gestEventi.AddParametro(cmbScenarioDomOp8, "OP_NUM", scenari[7].num);

                // Each combo's Tag points to its matching numeric control.
                cmbScenarioDomOp1.Tag = numScenarioDomOp1;
                cmbScenarioDomOp2.Tag = numScenarioDomOp2;
                cmbScenarioDomOp3.Tag = numScenarioDomOp3;
                cmbScenarioDomOp4.Tag = numScenarioDomOp4;
                cmbScenarioDomOp5.Tag = numScenarioDomOp5;
                cmbScenarioDomOp6.Tag = numScenarioDomOp6;
                cmbScenarioDomOp7.Tag = numScenarioDomOp7;
                cmbScenarioDomOp8.Tag = numScenarioDomOp8;

                // The "EVT_ADD" marker on the first combo makes the eight SelectedIndexChanged
                // subscriptions happen once, however many scenarios get selected.
                if (gestEventi.GetParametro(cmbScenarioDomOp1, "EVT_ADD", null) == null)
                {
                    gestEventi.AddParametro(cmbScenarioDomOp1, "EVT_ADD", true);

                    cmbScenarioDomOp1.SelectedIndexChanged += this.cmbScenarioOp_SelectedIndexChanged;
                    cmbScenarioDomOp2.SelectedIndexChanged += this.cmbScenarioOp_SelectedIndexChanged;
                    cmbScenarioDomOp3.SelectedIndexChanged += this.cmbScenarioOp_SelectedIndexChanged;
                    cmbScenarioDomOp4.SelectedIndexChanged += this.cmbScenarioOp_SelectedIndexChanged;
                    cmbScenarioDomOp5.SelectedIndexChanged += this.cmbScenarioOp_SelectedIndexChanged;
                    cmbScenarioDomOp6.SelectedIndexChanged += this.cmbScenarioOp_SelectedIndexChanged;
                    cmbScenarioDomOp7.SelectedIndexChanged += this.cmbScenarioOp_SelectedIndexChanged;
                    cmbScenarioDomOp8.SelectedIndexChanged += this.cmbScenarioOp_SelectedIndexChanged;
                }

                // The operation list starts from FLAG_OP, or from FLAG_OP_FENICE when isFenice()
                // holds. For version-2 images, the FLAG_OP_DOM entries are appended after it.
                BITMAP8[] source = scenari[0].FLAG_OP;
                if (isFenice())
                {
                    source = scenari[0].FLAG_OP_FENICE;
                }

                if (isEEpromV2())
                {
                    List<BITMAP8> newBitmaps = new List<BITMAP8>();
                    newBitmaps.AddRange(source);
                    newBitmaps.AddRange(scenari[0].FLAG_OP_DOM);

                    source = newBitmaps.ToArray();
                }

                FillComboBox(cmbScenarioDomOp1, scenari[0].sel, source);
                FillComboBox(cmbScenarioDomOp2, scenari[1].sel, source);
                FillComboBox(cmbScenarioDomOp3, scenari[2].sel, source);
                FillComboBox(cmbScenarioDomOp4, scenari[3].sel, source);
                FillComboBox(cmbScenarioDomOp5, scenari[4].sel, source);
                FillComboBox(cmbScenarioDomOp6, scenari[5].sel, source);
                FillComboBox(cmbScenarioDomOp7, scenari[6].sel, source);
                FillComboBox(cmbScenarioDomOp8, scenari[7].sel, source);
            }
        }

        /// <summary>
        /// Both module combos use the same write-back routine, each paired with its own output
        /// list.
        /// </summary>
        void cmbDomTypeDom_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbModuloDomChangeType(lstUsciteDom, cmbDomTypeDom);
        }

        void cmbModuloDomType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbModuloDomChangeType(lstDomParam, cmbModuloDomType);
        }

        /// <summary>
        /// Selects in cmbModuloType the module type stored for the output chosen in lstDom. It then
        /// reloads that module's parameters and flags any mismatch with the raptor type array.
        /// </summary>
        void cmbModuloDomLoad(ListBox lstDom, ComboBox cmbModuloType)
        {
            if (!isEEpromV2())
                return;

            Bik3EEpromV2 _eeprom = (Bik3EEpromV2)eeprom;

            int key = (int)((CmbItem)lstDom.SelectedItem).chiave;

            int index = _eeprom.getDomOcIndex(key);

            byte[] MODULES_type = _eeprom.GetDatiSensoriAsArray();
            byte[] MODULES_types_raptor = _eeprom.GetDatiSensoriRaptorAsArray();
            // The module byte for an output is the home-automation start offset plus the output's
            // index in the parameter array.
            int MODULES_address = _eeprom.GetDomStartIndex() + index;

            if (MODULES_type.Length > MODULES_address)
            {
                int current_module = MODULES_type[MODULES_address];
                int module_type_raptor = -1;

                if (MODULES_types_raptor.Length > MODULES_address)
                {
                    module_type_raptor = MODULES_types_raptor[MODULES_address];
                }

                bool found = false;
                foreach (CmbItem item in cmbModuloType.Items)
                {
                    if ((int)item.chiave == current_module)
                    {
                        found = true;
                        cmbModuloType.SelectedItem = item;
                        break;
                    }
                }

                // If no combo key matches the stored byte, the first item is selected. Parameters
                // are then loaded for module 0.
                if (!found)
                {
                    cmbModuloType.SelectedIndex = 0;
                    current_module = 0;
                }

                ReloadParamDOM(current_module, index);

                // A raptor value of -1 means the raptor array was too short for this address, so
                // no comparison is made. When the values differ, a positive raptor type sets an
                // error and type 0 sets only a warning. The name comes from HT_DOM_NAME, or is the
                // number itself if it is not listed.
                if (current_module != module_type_raptor && module_type_raptor != -1)
                {
                    string name = module_type_raptor.ToString();
                    if (HT_DOM_NAME.ContainsKey(module_type_raptor))
                        name = HT_DOM_NAME[module_type_raptor];

                    if (module_type_raptor > 0)
                        errMonitor.SetError(cmbModuloType, _TL("Modulo domotico non congruo con la centrale:") + " " + name);
                    if (module_type_raptor == 0)
                        warningMonitor.SetError(cmbModuloType, _TL("Modulo domotico non congruo con la centrale:") + " " + name);
                }
                else
                {
                    // When the types agree, both the error and warning monitors are cleared for
                    // every control, not just this combo.
                    errMonitor.Clear();
                    warningMonitor.Clear();
                }
            }
            else
            {
                // If the address is past the end of the sensor array, the first module is shown
                // and module 0 parameters are loaded.
                cmbModuloType.SelectedIndex = 0;
                ReloadParamDOM(0, index);
            }
        }

        /// <summary>
        /// Stores the module chosen in cmbModuloType as the sensor-data byte for the output
        /// selected in lstDom. It then reloads that module's parameters.
        /// </summary>
        void cmbModuloDomChangeType(ListBox lstDom, ComboBox cmbModuloType)
        {
            if (!isEEpromV2())
                return;
            
            Bik3EEpromV2 _eeprom = (Bik3EEpromV2)eeprom;

            if (lstDom.SelectedIndex >= 0)
            {
                // recupero la chiave dal listbox
                int key = (int)((CmbItem)lstDom.SelectedItem).chiave;

                // recupero l'indice dall'array dei parametri
                int index = _eeprom.getDomOcIndex(key);

                int MODULES_address = index + _eeprom.GetDomStartIndex();

                // InitDatiSensori runs before the array is read, so the array this method writes
                // back comes from that call's state.
                _eeprom.InitDatiSensori();

                byte[] MODULES_type = _eeprom.GetDatiSensoriAsArray();
                if (MODULES_address < MODULES_type.Length)
                {
                    int current_module = (int)((CmbItem)cmbModuloType.SelectedItem).chiave;

                    // The array is written back only when the chosen key differs from the stored
                    // byte. The key is stored as a single byte.
                    if (current_module != MODULES_type[MODULES_address])
                    {
                        MODULES_type[MODULES_address] = (byte)current_module;

                        _eeprom.SetDatiSensoriAsArray(MODULES_type);
                    }

                    ReloadParamDOM(current_module, index);
                }
            }
        }
    }
}
