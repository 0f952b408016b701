/*
 * Copies the configuration held in the shared eeprom object into the controls of the programming
 * panel: installation options, keypads, inserters, satellites and virtual sensors, logical zones
 * and sectors. Each Init method reads EEPROM fields and passes them to Fill* helpers, or rebuilds
 * a list by hand, with option labels built from bus position and translated through _TL. Before a
 * list is refilled, its handlers are detached through gestEventi, and they are attached again
 * afterwards. Fenice, EEPROM V2 and Belgium modes hide controls those modes do not use. The
 * GetTipoSatFromIdLogico overloads resolve a logical zone to its satellite type, terminal and bus
 * through GestoreZone.ReverseSearch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security;

using CoreLib.Class;
using CoreLib.Forms;
using CoreLib.EEProm;

using CalvaTix;
using static CoreLib.Class.Utils;

using Bik3.Class;

using Bik3.EEprom;




namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl, PreShowMethod
    {


        /// <summary>
        /// Inizializzazione installazion
        /// </summary>
        void InitInstallazione()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Installazione");
            FillStringTextBox(this.txtStrCentrale, eeprom.stringhe.centrale);

            // Both branches read the same byte, param[0]; only the flag table that labels the list
            // items differs between Fenice and the other panels.
            if (!isFenice())
            {
                FillCheckListBox(this.chkInstallSistema, eeprom.param_gen.param[0], eeprom.param_gen.FLAG_PARAM_0);
            }
            else
            {
                FillCheckListBox(this.chkInstallSistema, eeprom.param_gen.param[0], eeprom.param_gen.FLAG_PARAM_0_FENICE);
            }
            // Bits 0 and 1 of param[0] drive the PSTN and GSM checkboxes, so these checkboxes show
            // bits of the same byte that backs the system check list above.
            FillCheckBox(this.chkInstallTelPstn, eeprom.param_gen.param[0], 0);
            FillCheckBox(this.chkInstallTelGsm, eeprom.param_gen.param[0], 1);
            // bmp_kali is shared: bit 4 drives the XWeb checkbox here and bit 2 drives the XGSM485
            // checkbox further down.
            FillCheckBox(this.chkInstallXWeb, eeprom.param_gen.bmp_kali, 4);
            // param[1] bits 0, 3 and 1 feed the EN50131, surveillance access and EN50131 digit
            // checkboxes.
            FillCheckBox(this.chkInstallEN50131, eeprom.param_gen.param[1], 0);
            FillCheckBox(this.chkInstAccSoprav, eeprom.param_gen.param[1], 3);
            FillCheckBox(this.chkInstallEN50131Digit, eeprom.param_gen.param[1], 1);
            FillCheckBox(this.chkXGSM485, eeprom.param_gen.bmp_kali, 2);
            
            FillCheckListBox(this.chkInstallAbbSat, eeprom.param_gen.param[2], eeprom.param_gen.FLAG_PARAM_2);

            // The coding value is limited to the range 0 to 10.
            FillNumericUD(this.numZoneCodifica, eeprom.param_gen.codifica, 0, 10);

            // All three lists take their item flags from tamper.FLAG_PARAM, and each list reads
            // its own param byte.
            FillCheckListBox(this.chkLstParamTamper, eeprom.tamper.param, eeprom.tamper.FLAG_PARAM);
            FillCheckListBox(this.chkListParamFire, eeprom.fire.param, eeprom.tamper.FLAG_PARAM);
            FillCheckListBox(this.chkLstParamAntimask, eeprom.antimask.param, eeprom.tamper.FLAG_PARAM);

            // Bit 4 of antimask.param gets its own checkbox, in addition to appearing in the
            // antimask check list above.
            FillCheckBox(this.chkParamAntimask24h, eeprom.antimask.param, 4);
            // Choices for the tamper connection combo carry the values 0, 2 and 3, so the value 1
            // is not offered. Labels are translated before the combo is filled.
            BITMAP8[] lst = new BITMAP8[3];
            lst[0] = new BITMAP8("ZC_BIL_1R", "");
            lst[1] = new BITMAP8("ZC_NC", "");
            lst[2] = new BITMAP8("ZC_NA", "");
            lst[0].IntValue = 0;
            lst[1].IntValue = 2;
            lst[2].IntValue = 3;
            Bik3Class.mainP.GestoreLingua.SetBitmapTranslation(lst);

            FillComboBox(this.cmbTamperConn, eeprom.tamper_conn, lst);
            FillComboBox(this.cmbLingua, eeprom.param_gen.___lingua, eeprom.param_gen.FLAG_LINGUA);
            FillComboBox(this.cmbNazione, eeprom.param_gen.nazione, eeprom.param_gen.FLAG_NAZIONI);
            // The smoke sensor trackbar runs from 5 up to MAX_I_SENSORI.
            FillQTRackBar(this.qtrbarAssFumo, eeprom.fire.i_sensori, 5, EEprom.Bik3EEprom.MAX_I_SENSORI);

            #region Tempo di verifica autotest
            FillQTRackBar(this.qtrbaIntervalloAutoTest, eeprom.autotest.intervallo,
                EEprom.Bik3EEprom.MIN_DIST_AUTOTEST, EEprom.Bik3EEprom.MAX_DIST_AUTOTEST);
            #endregion Tempo di verifica autotest

            // The first autotest is set by hour (0 to 23) and minute (0 to 59).
            FillNumericUD(this.numInstallAutotesOra, eeprom.autotest.ora_primo, 0, 23);
            FillNumericUD(this.numInstallAutotesMin, eeprom.autotest.minuti_primo, 0, 59);

            #region Configurazione Orologio CFG
            // Clock source options carry the values 0, 16 (bit 4) and 32 (bit 5) of rtc_config.
            // The last label is not passed through _TL.
            BITMAP8[] lst_rtc_config = new BITMAP8[3];

            lst_rtc_config[0] = new BITMAP8("", _TL("Centrale"));
            lst_rtc_config[0].IntValue = 0;
            lst_rtc_config[1] = new BITMAP8("", _TL("Eweb"));
            lst_rtc_config[1].IntValue = (1 << 4);
            lst_rtc_config[2] = new BITMAP8("", "Gprs");
            lst_rtc_config[2].IntValue = (1 << 5);

            // 48 equals (1 << 4) | (1 << 5), exactly the two bits used by the option values above.
            FillComboBox(this.cmbCfgOrologio, eeprom.rtc_config, lst_rtc_config, true, 48);
            // The Tag marker keeps the handler from being subscribed again when InitInstallazione
            // runs a second time. Without it, each reload would add one more subscription and the
            // handler would run repeatedly.
            if (cmbCfgOrologio.Tag == null || cmbCfgOrologio.Tag.ToString() != "evtHandled")
            {
                cmbCfgOrologio.SelectedIndexChanged +=new EventHandler(cmbCfgOrologio_SelectedIndexChanged);
                cmbCfgOrologio.Tag = "evtHandled";                
            }
            // The handler is called directly so that the manual changeover controls match the
            // loaded selection, including on the first run, when the handler is attached only
            // after the fill.
            cmbCfgOrologio_SelectedIndexChanged(this.cmbCfgOrologio, null);

            
            // Holds 97 quarter-hour offsets from -12:00 to +12:00. Offset i (in quarter hours, -48
            // to 48) goes at index 48 + i.
            BITMAP8[] lst_timezone = new BITMAP8[4*24 + 1];
            for (int i = -48; i <= 48; i++)
            {
                lst_timezone[48 + i] = new BITMAP8();
                // Positive offsets are stored unchanged. The others are stored as NOT of the
                // magnitude plus one, which is the two's complement: with an 8-bit value, i = -4
                // gives NOT 4 = 251, then 251 + 1 = 252.
                if(i >  0) {
                    lst_timezone[48 + i].IntValue = i;
                }
                else {
                    lst_timezone[48 + i].IntValue =  (-i);
                    lst_timezone[48 + i].IntValue = lst_timezone[48 + i].GetNOT().IntValue;
                    lst_timezone[48 + i].IntValue = lst_timezone[48 + i].IntValue + 1;
                }

                // Builds the label from sign, hours and quarter. For i = -6: "-", then 6/4 = 1
                // gives "01", then |-6 % 4| = 2 gives ":30", so the label is "-01:30". Math.Abs is
                // needed because C# % keeps the sign of the dividend.
                if (i < 0) lst_timezone[48 + i].Descrizione = "-";
                else lst_timezone[48 + i].Descrizione = "+";
                lst_timezone[48 + i].Descrizione += (Math.Abs(i)/4).ToString("00");
                if (Math.Abs(i % 4) == 0) lst_timezone[48 + i].Descrizione += ":00";
                if (Math.Abs(i % 4) == 1) lst_timezone[48 + i].Descrizione += ":15";
                if (Math.Abs(i % 4) == 2) lst_timezone[48 + i].Descrizione += ":30";
                if (Math.Abs(i % 4) == 3) lst_timezone[48 + i].Descrizione += ":45";                 
            }
            List<BITMAP8> lst_list_timezone = new List<BITMAP8>();
            // Only every fourth entry is kept, so the combo offers whole hours only: index 0
            // (-12:00), index 48 (+00:00) up to index 96 (+12:00), 25 entries in all.
            for (int i = 0; i < lst_timezone.Length; i += 4)
            {
                lst_list_timezone.Add(lst_timezone[i]);
            }

            FillComboBox(this.CmbCfgOrologioTz, eeprom.eweb_rtc_timezone, lst_list_timezone.ToArray());
            #endregion


            // The manual changeover panel starts disabled, and only the manual branch below
            // enables it.
            this.pnlInstCambioOraMan.Enabled = false;
            
            // Bit 4 of param[0] selects automatic changeover. It is checked first, so it wins over
            // any dates stored in cambio_sol_leg and cambio_leg_sol.
            if (eeprom.param_gen.param[0].GetAt(4))
            {
                this.rdbInstCambioOraAuto.Checked = true;
            }
            else if (eeprom.cambio_sol_leg.giorno.ToInt() == 0 || eeprom.cambio_sol_leg.mese.ToInt() == 0)
            {
                // A zero day or month in cambio_sol_leg is shown as changeover disabled.
                this.rdbInstCambioOraDiabilita.Checked = true;
            }
            else
            {
                this.pnlInstCambioOraMan.Enabled = true;
                gestEventi.AddParametro(this.dateInstallazioneLegSol, "ENABLE_EVT", false);


                int gg1 = eeprom.cambio_sol_leg.giorno.ToInt();
                int mm1 = eeprom.cambio_sol_leg.mese.ToInt();
                int gg2 = eeprom.cambio_leg_sol.giorno.ToInt();
                int mm2 = eeprom.cambio_leg_sol.mese.ToInt();

                gestEventi.AddParametro(this.dateInstallazioneLegSol, "ENABLE_EVT", true);
                try
                {
                    // Each date is placed in the current year. An impossible day and month pair,
                    // such as 30 of month 2, makes the DateTime constructor throw; the empty catch
                    // then leaves the picker at its previous value.
                    this.dateInstallazioneLegSol.Value = new DateTime(DateTime.Today.Year, mm2, gg2);
                }
                catch { }
                try
                {
                    this.dateInstallazioneSolLeg.Value = new DateTime(DateTime.Today.Year, mm1, gg1);
                }
                catch { }

                this.rdbInstCambioOraManuale.Checked = true;

            }



        }
        /// <summary>
        /// Index 0 (Centrale) is the only source that allows manual changeover. For the other
        /// sources the manual option is hidden, and if it was selected the selection moves to
        /// automatic.
        /// </summary>
        private void cmbCfgOrologio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbCfgOrologio.SelectedIndex == 0)
            {
                rdbInstCambioOraManuale.Show();
                pnlInstCambioOraMan.Show();
            }
            else
            {
                rdbInstCambioOraManuale.Hide();
                pnlInstCambioOraMan.Hide();
                if (rdbInstCambioOraManuale.Checked)
                {
                    rdbInstCambioOraAuto.Checked = true;
                }
            }
            // lblCostiGestore is shown only for index 2, the Gprs option.
            lblCostiGestore.Visible = this.cmbCfgOrologio.SelectedIndex == 2;

        }


        #region =====   INIT TASTIERE   =====
        /// <summary>
        /// Inizialiazzazione tastiere
        /// </summary>
        void InitTastiere()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Tastiere");
            // In Fenice mode the A600 label is hidden and the HO and AR checkboxes are shown.
            if (isFenice())
            {
                this.lblTastA600.Hide();
                chkTastiereQ_HO.Show();
                chkTastiereQ_AR.Show();
            }

            // Handlers are detached before the list is cleared and refilled, so no selection or
            // check handler runs on a half-built list.
            gestEventi.UnSet_SelectedIndexChanged(this.chkListTastiere);
            gestEventi.UnSet_ItemCheckEventHandler(this.chkListTastiere);
            chkListTastiere.Items.Clear();

            // Index i maps to a bus number and position: i 0 to 15 is N° i+1 on BUS 1, and from i
            // = 16 the number restarts at 1 on BUS 2. Single-digit numbers are padded with two
            // spaces to keep the columns aligned.
            for (int i = 0; i < Bik3EEprom.MAX_TASTIERE; i++)
            {
                string strIn = (i + 1).ToString();
                string strBusIn = (i + 1).ToString();
                if (i > 15)
                {
                    strBusIn = (i - 15).ToString();
                }
                string strBusAll = "1";
                if (i > 15)
                {
                    strBusAll = "2";
                }
                if (strIn.Length == 1)
                {
                    strIn += "  ";
                }
                if (strBusIn.Length == 1)
                {
                    strBusIn += "  ";
                }
                string descrizione = eeprom.GetNomeTastiera(i);
                descrizione += String.Format(" | N° {0} BUS {1} ", strBusIn, strBusAll);

                // The item key is the keypad's own EEPROM record, so the selection handler can
                // reach it directly from the item.
                CmbItem item = new CmbItem(eeprom.tastiere[i], descrizione);

                // The check state of item i comes from bit i of bmp_tastiere.
                chkListTastiere.Items.Add(item, eeprom.param_gen.bmp_tastiere.GetAt(i));
            }
            // The handlers, the mouse handler and the context menu are attached only after every
            // item exists.
            gestEventi.Set_SelectedIndexChanged(this.chkListTastiere, chkListTastiere_SelectedIndexChanged);
            gestEventi.Set_MouseDown(this.chkListTastiere, Memorizza_MouseDown);
            gest_context.AddContextToCheckListBox(this.chkListTastiere, mnuChek);
            gestEventi.Set_ItemCheckEventHandler(this.chkListTastiere, chkListTastiere_ItemCheck);
            // Setting the index fires the selection handler that was just attached, so the first
            // keypad's details are loaded. This needs MAX_TASTIERE to be at least 1.
            this.chkListTastiere.SelectedIndex = 0;
        }
        #endregion INIT TASTIERE


        #region ==========  INSERITORI   =========
        /// <summary>
        /// Inizializzazione Inseritori
        /// </summary>
        void InitInseritori()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Inseritori");
            // In Fenice mode the EX32 tab page is removed and the PE checkbox is hidden.
            if (isFenice()) {
                tabSubAttivatori.TabPages.Remove(tabPageEX32);
                chkAccInsPE.Hide();
            }

            gestEventi.UnSet_SelectedIndexChanged(this.chkLstInseritori);
            gestEventi.UnSet_ItemCheckEventHandler(this.chkLstInseritori);
            gestEventi.Set_SelectedIndexChanged(this.chkLstInseritori, chkLstInseritori_SelectedIndexChanged);
            gestEventi.Set_ItemCheckEventHandler(this.chkLstInseritori, chkLstInseritori_ItemCheck);
            // Layout is suspended while up to MAX_INSWCPU items are added, and it is resumed after
            // the loop.
            this.chkLstInseritori.SuspendLayout();
            this.chkLstInseritori.Items.Clear();


            for (int i = 0; i < Bik3EEprom.MAX_INSWCPU; i++)
            {
                string strIn = (i + 1).ToString();
                string strBusIn = (i + 1).ToString();
                if (i > 15)
                {
                    strBusIn = (i - 15).ToString();
                }
                string strBusAll = "1";
                if (i > 15)
                {
                    strBusAll = "2";
                }
                if (strIn.Length == 1)
                {
                    strIn += "  ";
                }
                if (strBusIn.Length == 1)
                {
                    strBusIn += "  ";
                }
                // For example, i = 17 gives "Inseritore 18  |  N° 2   BUS 2".
                string descrizione = String.Format(_TL("Inseritore") + " {0}  |  N° {1} BUS {2} ", strIn, strBusIn, strBusAll);

                this.chkLstInseritori.Items.Add(descrizione);

                // The list was just cleared, so item index i lines up with bit i of bmp_inswcpu.
                if (eeprom.param_gen.bmp_inswcpu.GetAt(i))
                {
                    this.chkLstInseritori.SetItemChecked(i, true);
                }
            }
            this.chkLstInseritori.ResumeLayout();
            this.chkLstInseritori.SelectedIndex = 0;


            // The access zone combo and the PO checkbox both read param_chiavi; the checkbox uses
            // bit 1.
            FillComboBox(this.cmbAttivatoriZoneAcc, eeprom.param_chiavi,
                eeprom._FLAG_PARAM_CHIAVI, true, 1);
            FillCheckBox(this.chkAttZoneAccPO, eeprom.param_chiavi, 1);


            // The A600 list holds only the keypads enabled in bmp_tastiere. The list position can
            // therefore differ from the keypad number, and the keypad index i is kept as the item
            // key.
            gestEventi.UnSet_SelectedIndexChanged(this.lstAttA600);
            this.lstAttA600.Items.Clear();
            for (int i = 0; i < eeprom.tastiere.Length; i++)
            {
                if (eeprom.param_gen.bmp_tastiere.GetAt(i))
                {
                    string strIn = (i + 1).ToString();
                    string strBusIn = (i + 1).ToString();
                    if (i > 15)
                    {
                        strBusIn = (i - 15).ToString();
                    }
                    string strBusAll = "1";
                    if (i > 15)
                    {
                        strBusAll = "2";
                    }
                    if (strIn.Length == 1)
                    {
                        strIn += "  ";
                    }
                    if (strBusIn.Length == 1)
                    {
                        strBusIn += "  ";
                    }
                    string descrizione = String.Format(_TL("Tastiera") + " {0}  |  N° {1} BUS {2} ", strIn, strBusIn, strBusAll);

                    CmbItem item = new CmbItem(i, descrizione);

                    this.lstAttA600.Items.Add(item);
                }
            }
            gestEventi.Set_SelectedIndexChanged(this.lstAttA600, lstAttA600_SelectedIndexChanged);
            // The list is empty when no keypad is enabled, and setting SelectedIndex to 0 on an
            // empty list would throw.
            if (lstAttA600.Items.Count > 0)
            {
                lstAttA600.SelectedIndex = 0;
            }
        }

        #endregion INSERITORI


        #region ==========  SATELLITI   ===========
        /// <summary>
        /// Fills the satellite enable list and the virtual sensor list from bmp_satelliti and
        /// bmp_sens_virt. Their handlers are detached during the fill.
        /// </summary>
        void InitSatelliti()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Satelliti");
            gestEventi.UnSet_SelectedIndexChanged(this.chkSatellitiABilitati);
            gestEventi.UnSet_ItemCheckEventHandler(this.chkSatellitiABilitati);


            //Inizializzao la combo flag per i satelliti da abilitare/disabilitare
            BITMAP32[] satelliti = new BITMAP32[Bik3EEprom.MAX_SATELLITI];

            // Each option is a BITMAP32 with only bit i set, so option i stands for bit i of
            // bmp_satelliti. The labels follow the same bus numbering as the keypads.
            for (int i = 0; i < Bik3EEprom.MAX_SATELLITI; i++)
            {
                string strIn = (i + 1).ToString();
                string strBusIn = (i + 1).ToString();
                if (i > 15)
                {
                    strBusIn = (i - 15).ToString();
                }
                string strBusAll = "1";
                if (i > 15)
                {
                    strBusAll = "2";
                }
                if (strIn.Length == 1)
                {
                    strIn += "  ";
                }
                if (strBusIn.Length == 1)
                {
                    strBusIn += "  ";
                }
                string descrizione = String.Format(_TL("Satellite") + " {0}  |  N° {1} BUS {2} ", strIn, strBusIn, strBusAll);

                satelliti[i] = new BITMAP32("", descrizione);
                satelliti[i].SetAt(i, true);
            }
            FillCheckListBox(this.chkSatellitiABilitati, eeprom.param_gen.bmp_satelliti, satelliti);

            gestEventi.Set_SelectedIndexChanged(this.chkSatellitiABilitati, chkSatellitiABilitati_SelectedIndexChanged);
            gestEventi.Set_ItemCheckEventHandler(this.chkSatellitiABilitati, this.chkSatellitiABilitati_ItemCheck);

            // Selecting the first satellite triggers the selection handler attached just above.
            this.chkSatellitiABilitati.SelectedIndex = 0;

            #region Sensori Virtuali

            gestEventi.UnSet_SelectedIndexChanged(this.chklstSatVirtualSens);

            this.chklstSatVirtualSens.Items.Clear();
            // Only 16 virtual sensors exist. Since i never exceeds 15, every label shows BUS 1
            // with numbers 1 to 16; strBusIn is not offset here.
            int numSensoriMax = 16;
            BITMAP32[] sensoriVirtuali = new BITMAP32[numSensoriMax];

            for (int i = 0; i < numSensoriMax; i++)
            {
                string strIn = (i + 1).ToString();
                string strBusIn = (i + 1).ToString();
                string strBusAll = "1";
                if (i > 15)
                {
                    strBusAll = "2";
                }
                if (strIn.Length == 1)
                {
                    strIn += "  ";
                }
                if (strBusIn.Length == 1)
                {
                    strBusIn += "  ";
                }
                string descrizione = String.Format(_TL("Sensore") + " {0}  |  N° {1} BUS {2} ", strIn, strBusIn, strBusAll);

                sensoriVirtuali[i] = new BITMAP32("", descrizione);
                // As with the satellites, sensor option i sets only bit i of bmp_sens_virt.
                sensoriVirtuali[i].SetAt(i, true);
            }
            FillCheckListBox(this.chklstSatVirtualSens, eeprom.param_gen.bmp_sens_virt, sensoriVirtuali);
            this.chklstSatVirtualSens.SelectedIndex = 0;

            #endregion
        }


        #endregion SATELLITI


        #region ==========  ZONE   ============
        /// <summary>
        /// init infomazioni sulle zone
        /// </summary>
        void InitZone()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Zone");
            // The MD checkbox is shown only for EEPROM V2. Removing the handler before adding it
            // keeps a single subscription when InitZone runs again.
            this.chkZoneInMD.Visible = false;
            if (isEEpromV2())
            {
                this.chkZoneInMD.Visible = true;
                this.chkZoneInMD.CheckedChanged -= new EventHandler(ChkZoneInMD_CheckedChanged);
                this.chkZoneInMD.CheckedChanged += new EventHandler(ChkZoneInMD_CheckedChanged);
            }
            // Belgium mode hides the MD checkbox again after the V2 check, but the handler stays
            // attached.
            if (isBelgioMode()) 
            {
                chkZoneInMD.Visible = false;
            }
            //inizializza combo posizione
            #region Non Supportate da Fenice
            if (isFenice()) {
                // Fenice mode hides the controls it does not use, including the A500 Plus group
                // and the siren grid.
                label129.Hide();
                this.chkAccPeP1.Hide();
                this.chkZoneDisabDsq.Hide();
                this.grpZoneA500Plus.Hide();
                this.dgZoneSirene.Hide();
                this.chkZoneADisabSpv.Hide();
            }
            #endregion
            #region Non Supportate da A300

            // Without EEPROM V2 the scenario checkbox is hidden and its label takes the text of
            // label36.
            if (!isEEpromV2())
            {
                lblOcScenario.Text = label36.Text;
                chkZoneOcScenario.Hide();
            }

            #endregion

            // STOP_EVENTI is raised while the position combo is rebuilt and then lowered. Each
            // item has an enum value of PosizioniZona as its key and the translated enum name as
            // its text.
            gestEventi.AddParametro(this.cmbPosizioneZona, "STOP_EVENTI", true);
            this.cmbPosizioneZona.Items.Clear();
            foreach (Bik3.Class.GestoreZone.PosizioniZona posizione in Enum.GetValues(typeof(Bik3.Class.GestoreZone.PosizioniZona)))
            {
                this.cmbPosizioneZona.Items.Add(new CmbItem(posizione, _TL(posizione.ToString())));
            }
            this.cmbNumeroSat.Hide();
            this.cmbMorsettoZona.Hide();
            gestEventi.Set_SelectedIndexChanged(this.cmbPosizioneZona, cmbPosizioneZona_SelectedIndexChanged);
            gestEventi.Set_SelectedIndexChanged(this.cmbNumeroSat, cmbNumeroSat_SelectedIndexChanged);
            gestEventi.Set_SelectedIndexChanged(this.cmbMorsettoZona, cmbMorsettoZona_SelectedIndexChanged);
            gestEventi.AddParametro(this.cmbPosizioneZona, "STOP_EVENTI", false);
            //inizializza lista
            gestEventi.UnSet_SelectedIndexChanged(this.lstZoneLogiche);
            // The previous selection is kept across reloads; -1 (nothing selected) becomes 0.
            int oldIndex = lstZoneLogiche.SelectedIndex;
            if (oldIndex < 0) oldIndex = 0;
            this.lstZoneLogiche.SuspendLayout();
            this.lstZoneLogiche.Items.Clear();
            for (int i = 0; i < Bik3EEprom.MAX_ZONE; i++)
            {
                string nomeID = "";
                // Satellite types 8 and 9 get the "[W]" prefix and types 24 and 25 get "[HP]". A
                // zone not on a satellite returns -1 and gets no prefix, though the leading space
                // is still added.
                int tipoSat = this.GetTipoSatFromIdLogico(i);
                bool isW = ((tipoSat == 8) || (tipoSat == 9));
                bool isHP = ((tipoSat == 24) || (tipoSat == 25));
                if (isW) nomeID = "[W]";
                if (isHP) nomeID = "[HP]";
                CmbItem item = new CmbItem(eeprom.zona[i], nomeID + " " + eeprom.GetNomeZona(i));
                this.lstZoneLogiche.Items.Add(item);
            }
            this.lstZoneLogiche.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(this.lstZoneLogiche, lstZoneLogiche_SelectedIndexChanged);
            // Restoring the index after the handler is attached again makes that handler load the
            // selected zone's details.
            this.lstZoneLogiche.SelectedIndex = oldIndex;


            // Bit 6 of param[0] is the tamper exclusion flag for zones.
            FillCheckBox(this.chkZoneEsclusioneTamper, eeprom.param_gen.param[0], 6);

            #region Zone Doppie And
            // One row label for each AND pair, numbered from 1.
            string[] nomi = new string[Bik3EEprom.MAX_COPPIE_AND];
            for (int i = 0; i < nomi.Length; i++)
            {
                nomi[i] = _TL("And Zone numero") + " " + (i + 1).ToString();
            }

            FillDataGridLabel(this.dgZoneAnd, 0, nomi);
            // Column 1 uses 127, which covers bits 0 to 6, while column 3 shows bit 7 of the same
            // _PRIMA_CMB_ZONE_DOPPIA values as a checkbox. Column 2 uses the full flag table for
            // the second zone.
            FillDataGridComboBox(this.dgZoneAnd, 1, eeprom._PRIMA_CMB_ZONE_DOPPIA,
                eeprom._FLAG_TIPO_ZONE_DOPPIE_NO_TUTTE, 127);
            FillDataGridComboBox(this.dgZoneAnd, 2, eeprom._SECONDA_CMB_ZONE_DOPPIA,
                eeprom._FLAG_TIPO_ZONE_DOPPIE);
            FillDataGridChekBox(this.dgZoneAnd, 3, eeprom._PRIMA_CMB_ZONE_DOPPIA, 7);

            #endregion Zone Doppie And
        }



        /// <summary>
        /// handler per la modifica non standard (di solito non abilitata)
        /// delle zone definite in morsetti inesistenti
        /// </summary>
        void ChkZoneInMD_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing happens without a selected zone. The item key is cast to the zone record, so
            // changes apply to the EEPROM object itself.
            if (this.lstZoneLogiche.SelectedItem != null)
            {

                Bik3.EEprom.CustomBitmaps.Zona curZona = (Bik3.EEprom.CustomBitmaps.Zona)((CmbItem)this.lstZoneLogiche.SelectedItem).chiave;
                int curPos = this.lstZoneLogiche.SelectedIndex;
                // When checked, the physical zone is set to the fixed value 320 and the physical
                // position group is disabled. When unchecked, the physical zone goes back to the
                // list index and LoadAndSaveZonaFisica(true) runs.
                if (chkZoneInMD.Checked)
                {

                    this.groupBox37.Enabled = false;
                    curZona.zona_fisica.IntValue = 320;
                }
                else
                {
                    this.groupBox37.Enabled = true;
                    curZona.zona_fisica.IntValue = curPos;
                    LoadAndSaveZonaFisica(true);
                }
            }

        }


        /// <summary>
        /// Serie di comode funzioni per determinare tramite la zona logica
        /// quale satellite e quale morsetto identifica fisicamente la zona.
        /// </summary>
        int GetTipoSatFromIdLogico(int zona_logica)
        {
            // Convenience overload that discards the terminal, position and bus outputs and
            // returns only the satellite type.
            int bus, nMorsSat;
            Bik3.Class.GestoreZone.PosizioniZona posizione;
            return GetTipoSatFromIdLogico(zona_logica, out bus, out posizione, out nMorsSat);
        }
        int GetTipoSatFromIdLogico(int zona_logica, out int nMorsetto, out Bik3.Class.GestoreZone.PosizioniZona pz)
        {
            int nMorsSat;
            return GetTipoSatFromIdLogico(zona_logica, out nMorsetto, out pz, out nMorsSat);
        }
        /// <summary>
        /// Returns -1 unless every step succeeds: the zone index is within eeprom.zona,
        /// ReverseSearch decodes the physical zone, the position is SATELLITE and the bus lies
        /// between 1 and tipo_satelliti.Length. The outputs start as NON_ASSEGNATO and -1, and they
        /// stay that way if an early check fails.
        /// </summary>
        int GetTipoSatFromIdLogico(int zona_logica, out int nMorsetto, out Bik3.Class.GestoreZone.PosizioniZona pz, out int numSat)
        {
            pz = Bik3.Class.GestoreZone.PosizioniZona.NON_ASSEGNATO;
            nMorsetto = -1;
            numSat = -1;

            //verifica che la zona esista
            if ((zona_logica >= 0) && (zona_logica < eeprom.zona.Length))
            {
                int bus;
                int morsetto;
                bool bBelgio;
                if (Bik3.Class.GestoreZone.ReverseSearch(eeprom.zona[zona_logica].zona_fisica.ToInt(),
                    out pz, out bus, out morsetto, out bBelgio))
                {
                    //verifica che sia un satellite
                    if (pz == Bik3.Class.GestoreZone.PosizioniZona.SATELLITE)
                    {
                        //verifica che il bus non sia fuori dai limiti
                        if ((bus > 0) && (bus <= eeprom.tipo_satelliti.Length))
                        {
                            // The bus number is 1-based, so bus 1 reads tipo_satelliti[0].
                            int tipoSat = eeprom.tipo_satelliti[bus - 1].ToInt();
                            nMorsetto = morsetto;
                            numSat = bus;
                            // For a type above 0, the terminal number is converted through that
                            // satellite type's GetNumeroSensore. A type of 0 is returned with the
                            // raw terminal number.
                            if (tipoSat > 0)
                            {
                                Bik3.Class.Satellite satellite = Bik3.Class.Satellite.GetSatellite(tipoSat);
                                nMorsetto = satellite.GetNumeroSensore(nMorsetto);
                            }
                            return tipoSat;
                        }
                    }
                }
            }
            return -1;
        }
        #endregion ZONE

        #region ==========  SETTORI   ==========



        #region Handler su Settori

        /// <summary>
        /// Lists MAX_SETTORI sectors, each keyed by its index i and labelled by GetNomeSettore. The
        /// selection handler is added with += on every call, and setting the index to 0 fires it.
        /// </summary>
        void InitSettori()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Settori");
            this.lstSettori.SuspendLayout();
            this.lstSettori.Items.Clear();

            for (int i = 0; i < Bik3EEprom.MAX_SETTORI; i++)
            {
                CmbItem item = new CmbItem(i, eeprom.GetNomeSettore(i));
                this.lstSettori.Items.Add(item);
            }
            this.lstSettori.ResumeLayout();
            this.lstSettori.SelectedIndexChanged += new EventHandler(this.chkLstSettori_SelectedIndexChanged);
            this.lstSettori.SelectedIndex = 0;
        }
        #endregion Handler su Settori

        #endregion Settori

    }
}
