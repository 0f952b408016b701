/*
 * Fills the panels of the EEPROM programming control (outputs, sirens, access keys, network,
 * cameras, home automation) from the shared eeprom object, and writes user edits back into it.
 * Each Init method detaches a list's change handlers through gestEventi, clears and refills its
 * items, reattaches the handlers and then sets SelectedIndex, so the handler just attached loads
 * the first entry's details. The edit handlers change eeprom fields in place and queue each
 * changed field with AddToSync. The domotica part runs only for a Bik3EEpromV2 and is rebuilt on
 * every change of its tab, after offering to save pending rule edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CoreLib.EEProm;
using Bik3.EEprom;
using static CoreLib.Class.Utils;
using Bik3.Class;
using Bik3.MyUserControls;

namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE
    {
        /// <summary>
        /// Rebuilds the open-collector output list, the output position combo, the central relay
        /// checkboxes and the satellite relay combo.
        /// </summary>
        void InitUscite()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Uscite");

            isFenice();

            // Handlers are detached first so that clearing and refilling the lists does not fire
            // them against half-built item lists.
            gestEventi.UnSet_SelectedIndexChanged(lstUsciteOC);
            gestEventi.UnSet_SelectedIndexChanged(cmbUsciteReleSatt);

            // The combo is flagged STOP_EVENTI while its items are rebuilt and its handlers
            // attached; the flag is cleared once the three position-related handlers are in place.
            gestEventi.AddParametro(cmbPosizioneOc, "STOP_EVENTI", true);
            cmbPosizioneOc.Items.Clear();
            // One item per PosizioniOc member: the item value is the enum value itself and the
            // text is its name passed through _TL.
            foreach (GestoreOc.PosizioniOc v in Enum.GetValues(typeof(GestoreOc.PosizioniOc)))
            {
                cmbPosizioneOc.Items.Add(new CmbItem((object)v, _TL(v.ToString())));
            }
            // The satellite number and terminal combos start hidden here.
            cmbNumeroSatOc.Hide();
            cmbMorsettoOc.Hide();
            gestEventi.Set_SelectedIndexChanged(cmbPosizioneOc, cmbPosizioneOc_SelectedIndexChanged);
            gestEventi.Set_SelectedIndexChanged(cmbNumeroSatOc, cmbNumeroSatOc_SelectedIndexChanged);
            gestEventi.Set_SelectedIndexChanged(cmbMorsettoOc, cmbMorsettoOc_SelectedIndexChanged);
            gestEventi.AddParametro(cmbPosizioneOc, "STOP_EVENTI", false);
            lstUsciteOC.SuspendLayout();
            lstUsciteOC.Items.Clear();
            // Outputs are added in index order from 0 to MAX_OC - 1, so a list position equals the
            // output index used by GetNomeOc.
            for (int n = 0; n < Bik3EEprom.MAX_OC; n++)
            {
                lstUsciteOC.Items.Add(eeprom.GetNomeOc(n));
            }
            lstUsciteOC.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstUsciteOC, lstUsciteOC_SelectedIndexChanged);
            // Set after the handler is attached, so the first output's details are loaded into the
            // panel.
            lstUsciteOC.SelectedIndex = 0;

            // The three central relay checkboxes each read bit 0 of their own parameter byte.
            FillCheckBox(chkUsciteReleCentraleTamper, eeprom.tamper.param, 0);
            FillCheckBox(chkUsciteReleCentraleFire, eeprom.fire.param, 0);
            FillCheckBox(chkUsciteReleCentraleAntimask, eeprom.antimask.param, 0);
            qTime1UsciteReleCentrale.AssignBitmap(eeprom.tempi.rele_cen);

            cmbUsciteReleSatt.Items.Clear();
            // The combo holds MAX_SATELLITI entries, labelled from 1, so the selected index is the
            // satellite number minus one.
            for (int si = 0; si < Bik3EEprom.MAX_SATELLITI; si++)
            {
                cmbUsciteReleSatt.Items.Add(_TL("Satellite") + " " + (si + 1).ToString());
            }
            gestEventi.Set_SelectedIndexChanged(cmbUsciteReleSatt, cmbUsciteReleSatt_SelectedIndexChanged);
            cmbUsciteReleSatt.SelectedIndex = 0;
           
        }

        /// <summary>
        /// Lists every siren with a checkbox showing its enable bit.
        /// </summary>
        void InitSirene()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Sirene");

            gestEventi.UnSet_SelectedIndexChanged(chkSireneAbil);
            gestEventi.UnSet_ItemCheckEventHandler(chkSireneAbil);

            chkSireneAbil.Items.Clear();
            // Sirens with n from 0 to 15 are on bus 1 and numbered 1 to 16; from n = 16 on they
            // are on bus 2 and numbered again from 1. For example, n = 16 gives "Sirena 17 | N° 1
            // BUS 2". Single-digit numbers get two trailing spaces so that the columns line up.
            for (int n = 0; n < Bik3EEprom.MAX_SIRENE_L; n++)
            {
                string s1 = (n + 1).ToString();
                string s2 = (n + 1).ToString();
                if (n > 15)
                {
                    s2 = (n - 15).ToString();
                }
                string busN = "1";
                if (n > 15)
                {
                    busN = "2";
                }
                if (s1.Length == 1)
                {
                    s1 += "  ";
                }
                if (s2.Length == 1)
                {
                    s2 += "  ";
                }
                string nome = string.Format(_TL("Sirena") + " {0}  |  N° {1} BUS {2} ", s1, s2, busN);
                CmbItem mix = new CmbItem(n, nome);
                // The item keeps n as its value, and its checked state is bit n of bmp_sirene.
                chkSireneAbil.Items.Add(mix, eeprom.param_gen.bmp_sirene.GetAt(n));
            }
            gestEventi.Set_SelectedIndexChanged(chkSireneAbil, chkSireneAbil_SelectedIndexChanged);
            gestEventi.Set_ItemCheckEventHandler(chkSireneAbil, chkSireneAbil_ItemCheck);
            chkSireneAbil.SelectedIndex = 0;
        }
        /// <summary>
        /// Lists the access keys with their enable state; on Fenice hardware the label and key
        /// names are fixed Italian text instead of going through _TL.
        /// </summary>
        void InitAccessi()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Accessi");

            gestEventi.UnSet_SelectedIndexChanged(chkLstTouch);
            gestEventi.UnSet_ItemCheckEventHandler(chkLstTouch);
            
            bool isF = isFenice();
            if (isF)
            {
                label105.Text = "Numero chiave";
            }

            chkLstTouch.SuspendLayout();
            chkLstTouch.Items.Clear();
            for (int n = 0; n < Bik3EEprom.MAX_ATTUATORI; n++)
            {
                string nomeacc = _TL("Chiave") + " " + (n + 1).ToString();
                if (isF)
                {
                    nomeacc = "Chiave " + (n + 1).ToString();
                }
                CmbItem mix = new CmbItem(n, nomeacc);
                // Enable flags are packed eight to a byte: key n reads bit n % 8 of attuatEnable[n
                // / 8]. For example, key index 10 reads bit 2 of byte 1.
                chkLstTouch.Items.Add(mix, eeprom.attuatEnable[n / 8].GetAt(n % 8));
            }
            gestEventi.Set_SelectedIndexChanged(chkLstTouch, chkLstTouch_SelectedIndexChanged);
            gestEventi.Set_ItemCheckEventHandler(chkLstTouch, chkLstTouch_ItemCheck);

            chkLstTouch.SelectedIndex = 0;
            chkLstTouch.ResumeLayout();
        }
        /// <summary>
        /// Loads the network settings; on Fenice hardware the Wi-Fi group and the system host name
        /// fields are hidden.
        /// </summary>
        void InitXweb()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI XWeb");
            if (isFenice())
            {
                grpXWebWifi.Hide();
                lblXwbSysHost.Hide();
                txtXwebSysHost.Hide();
            }
            // The DHCP handler stays detached while the fields are filled. It is reattached before
            // Checked is set, so a change of state runs it with the stored dhcp value.
            gestEventi.UnSet_CheckedChanged(chkDhcp);
            FillIp4Address(txtIP, eeprom.xethernet.ipaddr);
            FillIp4Address(txtSubNet, eeprom.xethernet.netmask);
            FillIp4Address(txtGW, eeprom.xethernet.gatewayip);
            FillIp4Address(txtDns1, eeprom.xethernet.dnsip);
            FillIp4Address(txtDns2, eeprom.xethernet.dnsip2);
            // All three ports are limited to the 0..65535 range of a TCP port.
            FillNumericUD(numPortWeb, eeprom.xethernet.port_web, 0, 65535);
            FillNumericUD(numPortSock, eeprom.xethernet.port_sock, 0, 65535);
            FillNumericUD(numPortHttps, eeprom.xethernet.port_https, 0, 65535);
            FillStringTextBox(txtPwInst, eeprom.xethernet.pw_inst);
            FillStringTextBox(txtPwUser, eeprom.xethernet.pw_user);
            FillStringTextBox(txtDnsHost, eeprom.xethernet.ddns_website);
            FillStringTextBox(txtDnsUser, eeprom.xethernet.ddns_username);
            FillFullPasswordTextBox(txtDnsPass, eeprom.xethernet.ddns_password);
            FillStringTextBox(txtXWifiSsid, eeprom.xethernet.wifi_ssid);
            FillFullPasswordTextBox(txtXWifiKey, eeprom.xethernet.wifi_key);
            
            // Both Wi-Fi combos read the same wifi_opzioni byte. The security values 0, 1 and 2
            // fit within 3 (bits 0 and 1), and the network-type values 0x0 and 0x4 fit within 12
            // (bits 2 and 3), the last argument passed in each call.
            BITMAP8[] opt = new BITMAP8[] {
                new BITMAP8("", _TL("Disabilitato")),
                new BITMAP8("", _TL("WPA")),
                new BITMAP8("", _TL("WPA2")),
            };
            opt[0].IntValue = 0;
            opt[1].IntValue = 1;
            opt[2].IntValue = 2;
            FillComboBox(cmbXWifiOpt, eeprom.xethernet.wifi_opzioni, opt, true, 3);

            BITMAP8[] rettype = new BITMAP8[] { 
                new BITMAP8("", _TL("Infrastructure")), 
                new BITMAP8("", _TL("SoftAP")) 
            };
            rettype[0].IntValue = 0x0;
            rettype[1].IntValue = 0x4;
            FillComboBox(cmbXWifiReteType, eeprom.xethernet.wifi_opzioni, rettype, true, 12);
            FillStringTextBox(txtXwebSysHost, eeprom.xethernet.hostname);
            gestEventi.Set_CheckedChanged(chkDhcp, chkXWeb_DhcpChecked);
            chkDhcp.Checked = eeprom.xethernet.dhcp.IntValue == 1;

            BITMAP8[] provDdns = new BITMAP8[] {
                new BITMAP8("",_TL("<Non attivo>")),
                new BITMAP8("",_TL("Provider NO-IP")),
                new BITMAP8("",_TL("Provider DynDNS"))
            };
            // Each DDNS provider's stored value is its position in the list, 0 being "not active".
            for (int n = 0; n < provDdns.Length; n++)
            {
                provDdns[n].IntValue = n;
            }
            FillComboBox(cmbDsnProvider, eeprom.xethernet.ddns_type, provDdns);
        }
        /// <summary>
        /// Fills a fixed list of eight cameras plus the shared account number, the two server
        /// descriptions and the ARC id.
        /// </summary>
        void InitTelecamere()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Telecamere");
            isFenice();

            gestEventi.UnSet_SelectedIndexChanged(lstTelecamere);

            lstTelecamere.SuspendLayout();
            lstTelecamere.Items.Clear();
            for (int n = 0; n < 8; n++)
            {
                lstTelecamere.Items.Add(new CmbItem(n, _TL("Telecamera") + " " + (n + 1)));
            }
            lstTelecamere.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstTelecamere, lstTelecamere_SelectedIndexChanged);
            lstTelecamere.SelectedIndex = 0;
            // The telephone account number is bounded by MAX_NTEL.
            FillNumericUD(numTelecameraAccountTel, eeprom.telecamere.ntel_account, 0, Bik3EEprom.MAX_NTEL);
            FillStringTextBox(txtTelecameraServer, eeprom.telecamere.descr[0]);
            FillStringTextBox(txtTelecameraServer2, eeprom.telecamere.descr[1]);
            FillStringTextBox(txtTelecameraArcID, eeprom.telecamere.ARCid);
        }

        /// <summary>
        /// Rebuilds every home-automation tab. It also runs from the tab change handler, so each
        /// step must tolerate repeated calls.
        /// </summary>
        void InitDomotica()
        {
            // The sub-parameter page is removed from the tab control on every call.
            tabCtrlDomotica.TabPages.Remove(tabPageSubParam);
            // Removing before adding keeps exactly one subscription, however many times this
            // method runs.
            tabCtrlDomotica.SelectedIndexChanged -= TabCtrlDomotica_SelectedIndexChanged;
            tabCtrlDomotica.SelectedIndexChanged += TabCtrlDomotica_SelectedIndexChanged;
            // Everything below needs the V2 eeprom layout; with any other eeprom only the tab
            // setup above is done.
            if(!isEEpromV2())
                return;

            Bik3EEpromV2 new_eeprom = (Bik3EEpromV2)eeprom;
            
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Domotica");
            tableLayoutPanel20.SetRowSpan(dgDomRegole, 2);
            gestEventi.UnSet_SelectedIndexChanged(lstUsciteDom);
            gestEventi.UnSet_SelectedIndexChanged(lstDomParam);
            gestEventi.UnSet_SelectedIndexChanged(lstDomModuloParam);
            // The same item, whose value is the real output index rather than the list position,
            // is shared by the three output lists.
            int[] dom_oc = new_eeprom.getDomOcIndexArray();
            lstUsciteDom.SuspendLayout();
            lstUsciteDom.Items.Clear();
            lstDomParam.SuspendLayout();
            lstDomParam.Items.Clear();
            lstDomModuloParam.SuspendLayout();
            lstDomModuloParam.Items.Clear();
            foreach (int oci in dom_oc)
            {
                CmbItem item = new CmbItem(oci,new_eeprom.GetNomeDom(oci));
                lstUsciteDom.Items.Add(item);
                lstDomParam.Items.Add(item);
                lstDomModuloParam.Items.Add(item);
            }
            lstUsciteDom.ResumeLayout();
            lstDomParam.ResumeLayout();
            lstDomModuloParam.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstUsciteDom, lstUsciteDom_SelectedIndexChanged);
            gestEventi.Set_SelectedIndexChanged(lstDomParam, lstDomParam_SelectedIndexChanged);
            gestEventi.Set_SelectedIndexChanged(lstDomModuloParam, lstDomModuloParam_SelectedIndexChanged);
            // With no home-automation outputs, all three lists are left with nothing selected
            // instead of index 0.
            lstUsciteDom.SelectedIndex = dom_oc.Length > 0 ? 0 : -1;
            lstDomParam.SelectedIndex = dom_oc.Length > 0 ? 0 : -1;
            lstDomModuloParam.SelectedIndex = dom_oc.Length > 0 ? 0 : -1;
            
            //Init Stanze
            gestEventi.UnSet_SelectedIndexChanged(lstDomStanze);
            lstDomStanze.SuspendLayout();
            lstDomStanze.Items.Clear();
            for (int i = 0; i < Bik3EEpromV2.MAX_STANZE; i++)
            {
                lstDomStanze.Items.Add(new_eeprom.GetNomeStanza(i));
            }
            lstDomStanze.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstDomStanze, lstDomStanze_SelectedIndexChanged);
            lstDomStanze.SelectedIndex = 0;

            //Init Scenari
            gestEventi.UnSet_SelectedIndexChanged(lstDomNumScenario);
            lstDomNumScenario.Items.Clear();
            // Scenario names come from the V2 eeprom, while the count uses Bik3EEprom.MAX_SCENARI.
            for (int i = 0; i < Bik3EEprom.MAX_SCENARI; i++)
            {
                lstDomNumScenario.Items.Add(new_eeprom.GetNomeScenario(i));
            }
            gestEventi.Set_SelectedIndexChanged(lstDomNumScenario, lstScenariDom_SelectedIndexChanged);
            lstDomNumScenario.SelectedIndex = 0;

            //Init Regole
            new_eeprom.LoadInternalBSlotList();
            // Combo column items survive between calls, so they are added only while the column is
            // still empty.
            if (dgcDomRegOpLogic.Items.Count == 0)
            {
                dgcDomRegOpLogic.Items.Add(_TL("SLOT_NOP"));
                dgcDomRegOpLogic.Items.Add(_TL("SLOT_AND"));
                dgcDomRegOpLogic.Items.Add(_TL("SLOT_OR"));
            }
            // The selector column starts with a header entry followed by the descriptions of slot
            // 0's FLAG_SLOT_SEL entries. A single "--ALLORA--" separator is inserted before the
            // first entry whose value is 28 or more.
            if (dgcDomRegSel.Items.Count == 0)
            {
                dgcDomRegSel.Items.Add(_TL("--SE--E--OR--"));
                bool aggiunto = false;
                foreach(BITMAP8 v in new_eeprom.slots[0].FLAG_SLOT_SEL)
                {
                    if (v.IntValue >= 28 && !aggiunto)
                    {
                        aggiunto = true;
                        dgcDomRegSel.Items.Add(_TL("--ALLORA--"));
                    }
                    dgcDomRegSel.Items.Add(v.Descrizione);
                }
            }
            dgDomRegole.CurrentCellDirtyStateChanged -= DataGridView_CurrentCellDirtyStateChanged;
            dgDomRegole.CurrentCellDirtyStateChanged += DataGridView_CurrentCellDirtyStateChanged;
            dgDomRegole.CellContentClick -= DgDomRegole_CellContentClick;
            dgDomRegole.CellContentClick += DgDomRegole_CellContentClick;

            gestEventi.UnSet_SelectedIndexChanged(lstDomBlocchiRegole);
            lstDomBlocchiRegole.Items.Clear();
            // There are 32 fixed rule blocks, labelled from 1.
            for(int i = 0; i < 32; i++)
            {
                lstDomBlocchiRegole.Items.Add(_TL("Blocco regole") + " " + (i + 1));
            }
            gestEventi.Set_SelectedIndexChanged(lstDomBlocchiRegole, lstDomBlocchiRegole_SelectedIndexChanged);
            lstDomBlocchiRegole.SelectedIndex = 0;

            //COntrollo Termico
            gestEventi.UnSet_SelectedIndexChanged(lstDomTermoZona);
            lstDomTermoZona.Items.Clear();
            lstDomTermoZona.Items.Add(_TL("Zona GIORNO"));
            lstDomTermoZona.Items.Add(_TL("Zona NOTTE"));
            lstDomTermoZona.Items.Add(_TL("Zona SERVIZI"));
            gestEventi.Set_SelectedIndexChanged(lstDomTermoZona, lstDomTermoZona_SelectedIndexChanged);
            if(lstDomTermoZona.Items.Count > 0)
                lstDomTermoZona.SelectedIndex = 0;

            // Gestore Carichi
            FillNumericUD(numDomCarico, new_eeprom.gest_carichi.potenza_lim, 0, 65535);

            // The load grid gets one row per entry of lista_oc, and column 0 shows only the row
            // number from 1.
            int totCarichi = new_eeprom.gest_carichi.lista_oc.Length;

            BITMAP8[] opc_carichi = new BITMAP8[totCarichi];
            for (int i = 0; i < totCarichi; i++)
            {
                opc_carichi[i] = new BITMAP8("", (i + 1).ToString());
            }
            // Entry 0 is NO-OP. Each home-automation output is stored as its index plus one, so
            // output 5 is stored as 6.
            BITMAP8[] opc_OclistCarico = new BITMAP8[dom_oc.Length + 1];
            opc_OclistCarico[0] = new BITMAP8("", _TL("NO-OP"));
            for (int i = 0; i < dom_oc.Length; i++)
            {
                int oci = dom_oc[i]; 
                opc_OclistCarico[i + 1] = new BITMAP8("", new_eeprom.GetNomeDom(oci));
                opc_OclistCarico[i + 1].IntValue = oci + 1;
            }

            // The reconnection time offers 0 to 240, and 0 is shown as "Manuale".
            BITMAP8[] opc_tmRiaggCarico = new BITMAP8[241];
            for (int i = 0; i < opc_tmRiaggCarico.Length; i++)
            {
                opc_tmRiaggCarico[i] = new BITMAP8("", i == 0 ? _TL("Manuale") : i.ToString());
                opc_tmRiaggCarico[i].IntValue = i;
            }
            // COLUMN_LOADED_1 is set to 0 on the load grid before its columns are filled.
            gestEventi.AddParametro(dgDomCarico, "COLUMN_LOADED_1", 0);
            FillDataGridLabel(dgDomCarico, 0, opc_carichi);
            FillDataGridComboBox(dgDomCarico, 1, new_eeprom.gest_carichi.lista_oc, opc_OclistCarico);
            FillDataGridComboBox(dgDomCarico, 2, new_eeprom.gest_carichi.tm_riaggancio, opc_tmRiaggCarico);

        }

        /// <summary>
        /// Deletes a rule row when its delete-column cell is clicked.
        /// </summary>
        private void DgDomRegole_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            int column = e.ColumnIndex;
            int rowCount = dgDomRegole.Rows.Count;
            // Header clicks (row -1) and the uncommitted new row are skipped; DataGridView does
            // not allow removing the new row.
            if(row >= 0 &&  column == dgcDomRegDel.Index && rowCount > 0 && !dgDomRegole.Rows[row].IsNewRow)
            {
                dgDomRegole.Rows.Remove(dgDomRegole.Rows[row]);
            }
        }

        /// <summary>
        /// On any tab change, asks whether to save pending rule edits, then rebuilds the page.
        /// </summary>
        private void TabCtrlDomotica_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isEEpromV2())
            {
                Bik3EEpromV2 eeprom = (Bik3EEpromV2)this.eeprom;
                if (eeprom.domRulesNeedSave)
                {
                    if(System.Windows.Forms.MessageBox.Show(_TL("Ci sono regole domotiche non salvate.\nProcedere al salvataggio ora?"), _TL("Attenzione"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        eeprom.SaveInternalBSlotList();
                    }
                    // The flag is cleared whatever the answer, so the same edits are not asked
                    // about again on the next tab change.
                    eeprom.domRulesNeedSave = false;
                }
            }
            // The rebuild runs on every tab change, and it reloads the slot list through
            // InitDomotica.
            InitDomotica();
        }

  
        /// <summary>
        /// Shared handler for the three daylight-saving radio buttons. Bit 4 of param[0] is set
        /// only for automatic mode.
        /// </summary>
        private void rdbInstCambioOraDiabilita_CheckedChanged(object sender, EventArgs e)
        {
            // Picker events and the manual panel are switched off first; only the manual branch
            // turns them back on.
            gestEventi.AddParametro(dateInstallazioneLegSol, "ENABLE_EVT", false);
            pnlInstCambioOraMan.Enabled = false;
            if (rdbInstCambioOraDiabilita.Checked)
            {
                eeprom.param_gen.param[0].SetAt(4 /*ENABLE_CAMBIO_ORA */, false);
                // In disabled mode, each nonzero day or month is zeroed and queued; values that
                // are already zero are not queued again.
                if (eeprom.cambio_sol_leg.giorno.IntValue != 0)
                {
                    eeprom.cambio_sol_leg.giorno.IntValue = 0;
                    AddToSync(eeprom.cambio_sol_leg.giorno, rdbInstCambioOraDiabilita);
                }
                if (eeprom.cambio_sol_leg.mese.IntValue != 0)
                {
                    eeprom.cambio_sol_leg.mese.IntValue = 0;
                    AddToSync(eeprom.cambio_sol_leg.mese, rdbInstCambioOraDiabilita);
                }
                if (eeprom.cambio_leg_sol.giorno.IntValue != 0)
                {
                    eeprom.cambio_leg_sol.giorno.IntValue = 0;
                    AddToSync(eeprom.cambio_leg_sol.giorno, rdbInstCambioOraDiabilita);
                }
                if (eeprom.cambio_leg_sol.mese.IntValue != 0)
                {
                    eeprom.cambio_leg_sol.mese.IntValue = 0;
                    AddToSync(eeprom.cambio_leg_sol.mese, rdbInstCambioOraDiabilita);
                }
            }
            if (rdbInstCambioOraAuto.Checked)
            {
                eeprom.param_gen.param[0].SetAt(4 /*ENABLE_CAMBIO_ORA */, true);
            }
            if (rdbInstCambioOraManuale.Checked)
            {
                eeprom.param_gen.param[0].SetAt(4 /*ENABLE_CAMBIO_ORA */, false);
                pnlInstCambioOraMan.Enabled = true;
                gestEventi.AddParametro(dateInstallazioneLegSol, "ENABLE_EVT", true);
                // On entering manual mode, the current picker dates are written at once.
                SalvaInstallCambioOraManuale();
            }
        }
        /// <summary>
        /// Copies the two picker dates into the eeprom change dates. Only values that differ are
        /// written and queued.
        /// </summary>
        void SalvaInstallCambioOraManuale()
        {
            // Returns unless manual mode enabled picker events; an unset parameter counts as
            // false.
            if (!(bool)gestEventi.GetParametro(dateInstallazioneLegSol, "ENABLE_EVT", false))
            {
                return;
            }
            if (eeprom.cambio_sol_leg.giorno.IntValue != dateInstallazioneSolLeg.Value.Day)
            {
                eeprom.cambio_sol_leg.giorno.IntValue = dateInstallazioneSolLeg.Value.Day;
                AddToSync(eeprom.cambio_sol_leg.giorno, rdbInstCambioOraDiabilita);
            }
            if (eeprom.cambio_sol_leg.mese.IntValue != dateInstallazioneSolLeg.Value.Month)
            {
                eeprom.cambio_sol_leg.mese.IntValue = dateInstallazioneSolLeg.Value.Month;
                AddToSync(eeprom.cambio_sol_leg.mese, rdbInstCambioOraDiabilita);
            }
            if (eeprom.cambio_leg_sol.giorno.IntValue != dateInstallazioneLegSol.Value.Day)
            {
                eeprom.cambio_leg_sol.giorno.IntValue = dateInstallazioneLegSol.Value.Day;
                AddToSync(eeprom.cambio_leg_sol.giorno, rdbInstCambioOraDiabilita);
            }
            if (eeprom.cambio_leg_sol.mese.IntValue != dateInstallazioneLegSol.Value.Month)
            {
                eeprom.cambio_leg_sol.mese.IntValue = dateInstallazioneLegSol.Value.Month;
                AddToSync(eeprom.cambio_leg_sol.mese, rdbInstCambioOraDiabilita);
            }
        }
        /// <summary>
        /// Both pickers are read whichever one changed.
        /// </summary>
        private void dateInstallazioneSolLeg_ValueChanged(object sender, EventArgs e)
        {
            SalvaInstallCambioOraManuale();
        }


        /// <summary>
        /// Keypad settings stay enabled only when the selected keypad is checked; otherwise the tab
        /// is disabled and nothing is loaded.
        /// </summary>
        private void chkListTastiere_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbcTastiera.Enabled = true;
            if (chkListTastiere.SelectedIndex >= 0 && chkListTastiere.GetItemChecked(chkListTastiere.SelectedIndex))
            {
                LoadCurrentTastiera();
            }
            else
            {
                tbcTastiera.Enabled = false;
            }
        }
        /// <summary>
        /// ItemCheck fires before the checked state changes, so e.NewValue, not the list, gives the
        /// new state for bit e.Index of bmp_tastiere.
        /// </summary>
        private void chkListTastiere_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index < 0)
                return;
            if (e.NewValue == CheckState.Checked)
            {
                eeprom.param_gen.bmp_tastiere.SetAt(e.Index, true);
            }
            else
            {
                eeprom.param_gen.bmp_tastiere.SetAt(e.Index, false);
                tbcTastiera.Enabled = false;
            }

            // In monitor mode the row is coloured as modified and the whole keypad bitmap is
            // queued for sync.
            if (monitor_mode)
            {
                ((QCheckedListBox)sender).SetColoreRiga(e.Index, brush_modify);
                AddToSync(eeprom.param_gen.bmp_tastiere, chkListTastiere);
            }
        }

    }
}
