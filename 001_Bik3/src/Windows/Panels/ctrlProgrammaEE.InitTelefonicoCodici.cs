/*
 * Fills the telephone, timing, code and weekly-schedule pages of ctrlProgrammaEE from the shared
 * eeprom image. Each Init method first hides the controls that do not apply when isFenice() is
 * true. It then passes eeprom fields, each with its control, to the Fill helpers. List boxes are
 * rebuilt in one pattern: detach the SelectedIndexChanged handler through gestEventi, clear and
 * refill the items, reattach the handler, then set SelectedIndex to 0. That last step fires the
 * handler, so the detail controls show the first item.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;

using static CoreLib.Class.Utils;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using Bik3.EEprom;
using CoreLib.EEProm;

namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE : System.Windows.Forms.UserControl, PreShowMethod
    {
        #region GESTIONE TELEFONICO

        /// <summary>
        /// Builds the whole telephone page. Variant visibility comes first, then the hidden tab
        /// strip, the word lists, the profile list, global options, credit-check fields, SIM PINs,
        /// the four SIA-IP destinations, APN data, fast SIA channels, telegestione, e-mail and
        /// app-manager settings. The last step trims rows for two panel IDs.
        /// </summary>
        private void InitTelefonico()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Telefonico");
            if (isFenice())
            {
                grpOpzTelXgsm485.Hide();
                label98.Hide(); txtTelGestioneNumero.Hide();
                grpGprsWebIpSia.Hide();
                grpGprsWebIpSia2.Hide();
                grpGprsWebIpSia3.Hide();
                grpGprsWebIpSia4.Hide();
                grpGprsEmail.Hide();
                grpIpApnXgsmSimA.Hide();
                grpIpApnXgsmSimB.Hide();
                lblGprsAppMIPA.Hide(); txtGprsAppMIPA.Hide();
                lblGprsAppMPortA.Hide(); numGprsAppMPortA.Hide();
                lblGprsAppMIPB.Hide(); txtGprsAppMIPB.Hide();
                lblGprsAppMPortB.Hide(); numGprsAppMPortB.Hide();
                lbldestMail.Hide(); txtNumTelEmail.Hide();
            }

            // Belgio mode ties group visibility to eeprom bits: the X APN group follows bit 1 of
            // param_gen.param[0], and both SIM A and SIM B groups follow bit 2 of bmp_kali. This
            // runs after the Fenice block, so it can show the SIM groups again when both modes
            // hold.
            if (isBelgioMode())
            {
                grpIpApnXgsm.Visible = eeprom.param_gen.param[0].GetAt(1);
                grpIpApnXgsmSimA.Visible = eeprom.param_gen.bmp_kali.GetAt(2);
                grpIpApnXgsmSimB.Visible = eeprom.param_gen.bmp_kali.GetAt(2);
            }
            // Flat buttons with a fixed item size of 0 by 1 pixel make the tab headers practically
            // invisible, so the account-type tabs show no header strip.
            tabTelTipoAccount.Appearance = TabAppearance.FlatButtons;
            tabTelTipoAccount.ItemSize = new Size(0, 1);
            tabTelTipoAccount.SizeMode = TabSizeMode.Fixed;

            //Carica le liste delle parole
            if (lstTelParole.Items.Count == 0)
            {
                // The word lists are loaded only while lstTelParole is empty, so later calls to
                // InitTelefonico keep the lists already loaded. The List view is set in the same
                // branch.
                LoadWordList();

                lstTelParole.View = View.List;
                lstTelParoleOC.View = View.List;
            }
            #region Fill Profili Telefonici
            // All three lists are detached before any of them is cleared. Clearing and refilling
            // then does not run the detail handlers against a half-built list.
            gestEventi.UnSet_SelectedIndexChanged(lstNTel);
            gestEventi.UnSet_SelectedIndexChanged(lstTelZone);
            gestEventi.UnSet_SelectedIndexChanged(lstTelOC);

            lstNTel.SuspendLayout();
            lstNTel.Items.Clear();
            for (int i = 0; i < Bik3EEprom.MAX_NTEL; i++)
            {
                // Each of the MAX_NTEL entries pairs the eeprom.ntel[i] profile with its display
                // name, so a list index equals the profile number.
                lstNTel.Items.Add(new CmbItem(eeprom.ntel[i], eeprom.GetNomeProfiloTelefonico(i)));
            }
            lstNTel.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstNTel, new System.EventHandler(this.lstNTel_SelectedIndexChanged));
            // After Clear the list has no selection (-1), so setting index 0 is always a change.
            // It fires the just-attached handler and loads profile 0 into the detail controls.
            lstNTel.SelectedIndex = 0;
            #endregion
            // The same opzioni byte is shown through a different flag set on Fenice
            // (FLAG_OPZIONI_FENICE) than on other variants.
            FillCheckListBox(chkLstTelOpzioni, eeprom.parTelGlobali.opzioni, !isFenice() ? eeprom.parTelGlobali.FLAG_OPZIONI : eeprom.parTelGlobali.FLAG_OPZIONI_FENICE);
            FillNumericUD(numTelOptPausa, eeprom.parTelGlobali.pausa_tent, 0, 255);
            FillNumericUD(numTelOptRip, eeprom.parTelGlobali.ripetizioni, 1, 16);
            FillNumericUD(numTelOptSquilli, eeprom.parTelGlobali.squilli_entr, 0, 16);
            FillNumericUD(numTelOpzLimitatoreSms, eeprom.parTelGlobali.limitSMS, 0, 255);

            #region Fill OPZIONI TELEFONICO CHECK e NUM (bit 0..6)
            // Bit map used on this page. In opzioni2: 0 credit, 1 RTC GSM, 2 SMS credit check X
            // (see below), 3 call block, 4 SIM B available, 5 continuous dialtone, 6
            // chkOpzTelBit6. In opzioni1: 0 credit A, 1 SMS credit A, 2 credit B, 3 SMS credit B,
            // 4 PSTN on Xgsm485, 5 tamper, 6 tamper restore.
            FillCheckBox(chkOpzTelBit6, eeprom.parTelGlobali.opzioni2, 6);
            FillCheckBox(chkAbilCredito, eeprom.parTelGlobali.opzioni2, 0);
            FillCheckBox(chkTelAbilitaRtcGsm, eeprom.parTelGlobali.opzioni2, 1);
            FillCheckBox(chkBloccoChiamate, eeprom.parTelGlobali.opzioni2, 3);
            FillCheckBox(chkTelSimBDispo, eeprom.parTelGlobali.opzioni2, 4);
            FillCheckBox(chkTelDialtoneContinuo, eeprom.parTelGlobali.opzioni2, 5);
            FillCheckBox(chkTelComunicaTamper, eeprom.parTelGlobali.opzioni1, 5);
            FillCheckBox(chkTelComunicaRiprTamper, eeprom.parTelGlobali.opzioni1, 6);
            //-- Opzioni Specifiche Xgsm485
            FillCheckBox(chkAbilCreditoA, eeprom.parTelGlobali.opzioni1, 0);
            FillCheckBox(chkAbilCreditoB, eeprom.parTelGlobali.opzioni1, 2);
            FillCheckBox(chkPstnSuXgsm485, eeprom.parTelGlobali.opzioni1, 4);

            // The Xgsm485 ring count keeps its own field, squilli_xgsm485, apart from
            // squilli_entr, though both use the bounds 0 to 16.
            FillNumericUD(numTelOptSquilli485, eeprom.parTelGlobali.squilli_xgsm485, 0, 16);

            #endregion

            #region FILL NUMERI E MESSAGGI CONTROLLO CREDITO + OPZIONI
            // Credit-check numbers and messages are kept per SIM: A and B here, and the X SIM
            // further down with its SMS flag in opzioni2 bit 2.
            FillNumericStringTextBox(txtTelNumControlloCreditoA, eeprom.ntelCreditoSIM_A, true);
            FillNumericStringTextBox(txtTelNumControlloCreditoB, eeprom.ntelCreditoSIM_B, true);

            FillStringTextBox(txtTelMesgControlloCreditoA, eeprom.stringaCreditoSIM_A);
            FillStringTextBox(txtTelMesgControlloCreditoB, eeprom.stringaCreditoSIM_B);

            FillCheckBox(chkTelUsaSmsControlloCreditoA, eeprom.parTelGlobali.opzioni1, 1);
            FillCheckBox(chkTelUsaSmsControlloCreditoB, eeprom.parTelGlobali.opzioni1, 3);
            #endregion


            #region  Fill Pin SIM
            // Each SIM's PIN lives in its own gprs_X, gprs_A or gprs_B block, the same blocks that
            // supply the APN credentials below.
            FillNumericStringTextBox(txtTelPinX, eeprom.gprs_X.pin, true);
            FillNumericStringTextBox(txtTelPinA, eeprom.gprs_A.pin, true);
            FillNumericStringTextBox(txtTelPinB, eeprom.gprs_B.pin, true);
            #endregion

            #region Fill Vocale
            // The listen-on-answer flag is bit 3 of parTelGlobali.opzioni, the same byte also
            // passed to chkLstTelOpzioni above.
            FillCheckBox(chkTelefonicoAscoltaRisp, eeprom.parTelGlobali.opzioni, 3);
            #endregion

            #region Fill numeri e messaggi controllo credito
            FillNumericStringTextBox(txtTelNumControlloCredito, eeprom.ntelCreditoSIM_X, true);
            FillStringTextBox(txtTelMesgControlloCredito, eeprom.stringaCreditoSIM_X);
            FillCheckBox(chkTelUsaSmsControlloCredito, eeprom.parTelGlobali.opzioni2, 2);
            #endregion

            #region fill Opzioni Gprs Sia-Ip
            FillStringTextBox(txtOpzPwIP, eeprom.sia_ip_receiver.pwAES);

            FillStringTextBox(txtOpzIPA, eeprom.sia_ip_receiver.ipA);
            FillNumericUD(numOpzPortA, eeprom.sia_ip_receiver.portA, 0, 65535);

            FillStringTextBox(txtOpzIPB, eeprom.sia_ip_receiver.ipB);
            FillNumericUD(numOpzPortB, eeprom.sia_ip_receiver.portB, 0, 65535);

            // Each destination has its own link-test timer, tm1 to tm4, with bounds 0 to 65535
            // like the ports.
            FillNumericUD(numIntervalloLinkTestIp, eeprom.sia_ip_receiver_link_test_tm1, 0, 65535);

           //Destinazione II

            FillStringTextBox(txtOpzPwIP2, eeprom.stringheEep.extra_sia_ip_1.pwAES);

            // Destination II: password, IP and port for receiver A, then receiver B, then timer
            // tm2.
            FillStringTextBox(txtOpzIPA2, eeprom.stringheEep.extra_sia_ip_1.ipA);
            FillNumericUD(numOpzPortA2, eeprom.extra_sia_ip_port[0].portA, 0, 65535);

            FillStringTextBox(txtOpzIPB2, eeprom.stringheEep.extra_sia_ip_1.ipB);
            FillNumericUD(numOpzPortB2, eeprom.extra_sia_ip_port[0].portB, 0, 65535);

            FillNumericUD(numIntervalloLinkTestIp2, eeprom.sia_ip_receiver_link_test_tm2, 0, 65535);
            //Destinazione III

            FillStringTextBox(txtOpzPwIP3, eeprom.stringheEep.extra_sia_ip_2.pwAES);

            // Destination III follows the same layout with extra_sia_ip_2 and port index 1.
            FillStringTextBox(txtOpzIPA3, eeprom.stringheEep.extra_sia_ip_2.ipA);
            FillNumericUD(numOpzPortA3, eeprom.extra_sia_ip_port[1].portA, 0, 65535);

            FillStringTextBox(txtOpzIPB3, eeprom.stringheEep.extra_sia_ip_2.ipB);
            FillNumericUD(numOpzPortB3, eeprom.extra_sia_ip_port[1].portB, 0, 65535);

            FillNumericUD(numIntervalloLinkTestIp3, eeprom.sia_ip_receiver_link_test_tm3, 0, 65535);
            //Destinazione IV

            FillStringTextBox(txtOpzPwIP4, eeprom.stringheEep.extra_sia_ip_3.pwAES);

            // Destination IV follows the same layout with extra_sia_ip_3 and port index 2.
            FillStringTextBox(txtOpzIPA4, eeprom.stringheEep.extra_sia_ip_3.ipA);
            FillNumericUD(numOpzPortA4, eeprom.extra_sia_ip_port[2].portA, 0, 65535);

            FillStringTextBox(txtOpzIPB4, eeprom.stringheEep.extra_sia_ip_3.ipB);
            FillNumericUD(numOpzPortB4, eeprom.extra_sia_ip_port[2].portB, 0, 65535);

            FillNumericUD(numIntervalloLinkTestIp4, eeprom.sia_ip_receiver_link_test_tm4, 0, 65535);

            // Removing before adding keeps repeated InitTelefonico calls from stacking duplicate
            // subscriptions, because removing a delegate that is not attached does nothing. All
            // four timers share one handler.
            numIntervalloLinkTestIp.ValueChanged -= evt_numIntervalloLinkTestIp;
            numIntervalloLinkTestIp.ValueChanged += evt_numIntervalloLinkTestIp;
            numIntervalloLinkTestIp2.ValueChanged -= evt_numIntervalloLinkTestIp;
            numIntervalloLinkTestIp2.ValueChanged += evt_numIntervalloLinkTestIp;
            numIntervalloLinkTestIp3.ValueChanged -= evt_numIntervalloLinkTestIp;
            numIntervalloLinkTestIp3.ValueChanged += evt_numIntervalloLinkTestIp;
            numIntervalloLinkTestIp4.ValueChanged -= evt_numIntervalloLinkTestIp;
            numIntervalloLinkTestIp4.ValueChanged += evt_numIntervalloLinkTestIp;
            #endregion
            #region Fill Opzioni IP-APN X
            // APN, user and password for the X SIM come from gprs_X.
            FillStringTextBox(txtOpzIpApn, eeprom.gprs_X.apn);
            FillStringTextBox(txtOpzIpUser, eeprom.gprs_X.user);
            FillStringTextBox(txtOpzIpPassw, eeprom.gprs_X.pass);
            #endregion

            #region Fill Opzioni Ip Apn A e B
            // The same three fields for SIM A come from gprs_A and for SIM B from gprs_B, each
            // shown in its own text boxes.
            FillStringTextBox(txtOpzIpApn_A, eeprom.gprs_A.apn);
            FillStringTextBox(txtOpzIpUser_A, eeprom.gprs_A.user);
            FillStringTextBox(txtOpzIpPassw_A, eeprom.gprs_A.pass);

            FillStringTextBox(txtOpzIpApn_B, eeprom.gprs_B.apn);
            FillStringTextBox(txtOpzIpUser_B, eeprom.gprs_B.user);
            FillStringTextBox(txtOpzIpPassw_B, eeprom.gprs_B.pass);

            #endregion

            #region FILL FAST SIA
            // The fast SIA channel numbers for fire, tamper, watchdog, AC and arming are all given
            // the bounds 1 to 8.
            FillNumericUD(numTelFastFire, eeprom.fast_sia_def.ch_fire, 1, 8, true);
            FillNumericUD(numTelFastTamper, eeprom.fast_sia_def.ch_tamper, 1, 8, true);
            FillNumericUD(numTelFastWD, eeprom.fast_sia_def.ch_wd, 1, 8, true);
            FillNumericUD(numTelFastAc, eeprom.fast_sia_def.ch_ac, 1, 8, true);
            FillNumericUD(numTelFastAcc, eeprom.fast_sia_def.ch_arm, 1, 8, true);


            // The zone list pairs each of the MAX_ZONE entries with fast_sia_def.ch_linee[i]. It
            // then gets its handler back and selects zone 0, which fills the channel detail.
            lstTelZone.SuspendLayout();
            lstTelZone.Items.Clear();
            for (int i = 0; i < Bik3EEprom.MAX_ZONE; i++)
            {
                lstTelZone.Items.Add(new CmbItem(eeprom.fast_sia_def.ch_linee[i], eeprom.GetNomeZona(i)));
            }
            lstTelZone.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstTelZone, new System.EventHandler(this.lstTelZone_SelectedIndexChanged));
            lstTelZone.SelectedIndex = 0;

            #endregion
            #region FILL FAST SIA ON CHANGE
            // The output list pairs each of the MAX_OC entries with eeprom.oc[i] in the same way.
            lstTelOC.SuspendLayout();
            lstTelOC.Items.Clear();
            for (int i = 0; i < Bik3EEprom.MAX_OC; i++)
            {
                lstTelOC.Items.Add(new CmbItem(eeprom.oc[i], eeprom.GetNomeOc(i)));
            }
            lstTelOC.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstTelOC, new System.EventHandler(this.lstTelOC_SelectedIndexChanged));
            lstTelOC.SelectedIndex = 0;
            #endregion


            #region Fill TELEGESTIONE
            // The telegestione number and account are read from parTelGlobali.
            FillNumericStringTextBox(txtTelGestioneNumero, eeprom.parTelGlobali.ntelTelegestione, true);
            FillCode_AF_TextBoxZeroPad(txtTelGestioneAccount, eeprom.parTelGlobali.accountTelegestione);
            #endregion

            #region Fill TELEGESTIONE GPRS EMAIL
            FillStringTextBox(txtGprsEmailSmtp, eeprom.email.server);
            FillStringTextBox(txtGprsEmailUser, eeprom.email.user);
            FillStringTextBox(txtGprsEmailPassw, eeprom.email.pass);
            FillStringTextBox(txtGprsEmailMittente, eeprom.email.mittente);
            FillStringTextBox(txtGprsEmailNomeVis, eeprom.email.mitt_nv);
            // The e-mail and app-manager ports have a lower bound of 1. The SIA-IP ports above
            // allow 0.
            FillNumericUD(numGprsEmailPort, eeprom.email.port, 1, 65535);
            FillCheckBox(chkGprsEmailCrypt, eeprom.email.opzioni1, 0);
            FillCheckBox(chkGprsEmailAuth, eeprom.email.opzioni2, 0);
            #endregion
            #region Fill DRAMEVAN GPRS
            // App-manager flags: bit 0 enables it and bit 1 selects GPRS backup. The PID is a
            // separate eeprom string.
            FillCheckBox(chkEnableAppManager, eeprom.dramevan_manager.opzioni, 0);
            FillCheckBox(chkAppManagerBkGprs, eeprom.dramevan_manager.opzioni, 1);
            FillStringTextBox(txtGprsAppMPid, eeprom.dramevan_manager_pid);
            FillStringTextBox(txtGprsAppMIPA, eeprom.dramevan_manager.ipA);
            FillStringTextBox(txtGprsAppMIPB, eeprom.dramevan_manager.ipB);
            FillNumericUD(numGprsAppMPortA, eeprom.dramevan_manager.portA, 1, 65535);
            FillNumericUD(numGprsAppMPortB, eeprom.dramevan_manager.portB, 1, 65535);

            #endregion
            #region BIK3 OPZIONI
            // Panel IDs 160 and 161 hide every control in the rows for accounts 5 to 8. Only the
            // controls are hidden; this method leaves the eeprom values untouched.
            if (Bik3Class.IDCentrale == 160 ||
                Bik3Class.IDCentrale == 161)
            {
                //Toglie gli account 5-6-7-8.
                lblTelNumSett5.Hide(); lblTelNumSett6.Hide(); lblTelNumSett7.Hide(); lblTelNumSett8.Hide();
                txtNtelAccS5.Hide(); txtNtelAccS6.Hide(); txtNtelAccS7.Hide(); txtNtelAccS8.Hide();
                chkTelVocSett5.Hide(); chkTelVocSett6.Hide(); chkTelVocSett7.Hide(); chkTelVocSett8.Hide();
                cmbTelVocF5.Hide(); cmbTelVocF6.Hide(); cmbTelVocF7.Hide(); cmbTelVocF8.Hide();
                cmbTelVocFS5.Hide(); cmbTelVocFS6.Hide(); cmbTelVocFS7.Hide(); cmbTelVocFS8.Hide();
                chkTelVovNumS5.Hide(); chkTelVovNumS6.Hide(); chkTelVovNumS7.Hide(); chkTelVovNumS8.Hide();

            }
            #endregion
        }
        #endregion
        #region GESTIONE TEMPORIZZAZIONI P.G. 257

        /// <summary>
        /// Fenice hides the patrol, AND-sector and survival fields. The global times are passed
        /// with their bounds, the buzzer time control gets its bitmap, and the sector list is built
        /// so that its handler shows the per-sector times.
        /// </summary>
        private void InitTemporizzazioni()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Account Temporizzazioni");
            if (isFenice())
            {
                lblTempRond.Hide(); numTempiRonda.Hide();
                lblTempSettAnd.Hide(); numTempiAnd.Hide();
                label57.Hide(); numTempSopravv.Hide();
            }

            FillNumericUD(numTempImpulsi, eeprom.tempi.impulsi, 0, 255);
            FillNumericUD(numTempLatenza, eeprom.tempi.latenza_mess, 0, 255);
            FillNumericUD(numTempMancRete, eeprom.tempi.ritardo_mancanza_rete, 0, 255);
            FillNumericUD(numTempManutenzione, eeprom.tempi.avvisoManutenzione, 0, 24);
            // The survival time has a lower bound of 40, unlike the other byte values here, which
            // start at 0.
            FillNumericUD(numTempSopravv, eeprom.tempi.tempo_sopravvivenza, 40, 255);
            FillNumericUD(numTempAndZone, eeprom.tempi.and_zone, 0, 255);
            FillNumericUD(numTempDoor, eeprom.tempi.door, 0, 255);
 
            // DisattivaBistabile is called before AssignBitmap, the same order used for the entry
            // and exit controls in the sector handler.
            qTimeBuzzer.DisattivaBistabile();
            qTimeBuzzer.AssignBitmap(eeprom.tempi.buzzer);

            lstTempSett.SuspendLayout();
            lstTempSett.Items.Clear();
            // One entry per sector, where the CmbItem value is the sector index itself and not an
            // eeprom field.
            for (int i = 0; i < Bik3EEprom.MAX_SETTORI; i++)
            {
                CmbItem ci = new CmbItem(i, eeprom.GetNomeSettore(i));
                lstTempSett.Items.Add(ci);
            }
            lstTempSett.ResumeLayout();
            lstTempSett.SelectedIndexChanged += new System.EventHandler(this.lstTempSett_SelectedIndexChanged);
            // After Clear the selection is -1, so selecting sector 0 fires
            // lstTempSett_SelectedIndexChanged and loads that sector's times.
            lstTempSett.SelectedIndex = 0;
        }
        /// <summary>
        /// Loads one sector's times. The range check skips -1 (no selection) and any index outside
        /// MAX_SETTORI. Each tempi_settori row holds: [0] exit, [1] entry, [2] pre-warning (0 to
        /// 60), [3] patrol, [4] AND. The buzzer-disable bytes use the sector index as the bit
        /// position, so sector 3 reads bit 3 of sett_disbuzz_entry and sett_disbuzz_exit.
        /// </summary>
        private void lstTempSett_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = lstTempSett.SelectedIndex;
            if (index >= 0 && index < Bik3EEprom.MAX_SETTORI)
            {
                qTimeIngresso1.DisattivaBistabile();
                qTimeIngresso1.AssignBitmap(eeprom.tempi_settori[index][1]);
                qTimeUscita1.DisattivaBistabile();
                qTimeUscita1.AssignBitmap(eeprom.tempi_settori[index][0]);
                FillCheckBox(chkTempBuzerIn, eeprom.tempi.sett_disbuzz_entry, index);
                FillCheckBox(chkTempBuzerOut, eeprom.tempi.sett_disbuzz_exit, index);
                FillNumericUD(numTempiPreavvisoPO, eeprom.tempi_settori[index][2], 0, 60);
                FillNumericUD(numTempiRonda, eeprom.tempi_settori[index][3], 0, 255);
                FillNumericUD(numTempiAnd, eeprom.tempi_settori[index][4], 0, 255);

            }
        }

        #endregion
        #region GESTIONE INSERIMENTO CODICI P.G. 119

        /// <summary>
        /// Fenice hides the second installer code, its string and the access code, and removes
        /// tabPageEX19 from the tab control outright. The user, user-profile, TCM-profile and
        /// scenario lists are then rebuilt, and the service codes are filled.
        /// </summary>
        private void InitCodici()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Codici");
            if (isFenice())
            {
                LblCodInst2.Hide(); txtCodiceInstallatore2.Hide(); btnSetCodeInstallatore2.Hide();
                lblCodInstStr2.Hide(); txtStrInstallatore2.Hide();
                tabControlEX1.TabPages.Remove(tabPageEX19);
                label58.Hide(); txtCodiceAccesso.Hide(); btnSetCodeAccesso.Hide();
            }
            #region Fill Codici Tastiere
            // Only the user and user-profile lists are detached here. The TCM-profile and scenario
            // lists below are cleared and refilled before their handlers are set.
            gestEventi.UnSet_SelectedIndexChanged(lstNumCodiceCliente);
            gestEventi.UnSet_SelectedIndexChanged(lstProfiloUtente);

            lstNumCodiceCliente.Items.Clear();
            for (int i = 0; i < Bik3EEprom.MAX_UTENTI; i++)
            {
                // These items are plain name strings, so a list index equals the user number from
                // 0 to MAX_UTENTI-1.
                lstNumCodiceCliente.Items.Add(eeprom.GetNomeUtente(i));
            }
            gestEventi.Set_SelectedIndexChanged(lstNumCodiceCliente, new System.EventHandler(this.lstNumCodiceCliente_SelectedIndexChanged));
            lstNumCodiceCliente.SelectedIndex = 0;

            lstProfiloUtente.Items.Clear();
            for (int i = 0; i < Bik3EEprom.MAX_PROFILI_UTENTE; i++)
            {
                lstProfiloUtente.Items.Add(eeprom.GetNomeProfiloUtente(i));
            }
            gestEventi.Set_SelectedIndexChanged(lstProfiloUtente, new System.EventHandler(this.lstProfiloUtente_SelectedIndexChanged));
            lstProfiloUtente.SelectedIndex = 0;
            #endregion
            #region FILL CODICI SERVIZIO E CHECK X

            // Each installer code keeps its digits in codici_servizio, while its text string sits
            // at the same position in stringhe.install, 0 or 1.
            FillCodeStringTextBox(txtCodiceInstallatore, eeprom.codici_servizio.installatore1.cifre);
            FillStringTextBox(txtStrInstallatore1, eeprom.stringhe.install[0]);

            FillCodeStringTextBox(txtCodiceInstallatore2, eeprom.codici_servizio.installatore2.cifre);
            FillStringTextBox(txtStrInstallatore2, eeprom.stringhe.install[1]);

            // These flags come from param_gen.param[0] and param[1], with positions given as 0x05
            // and 0x02. param[0] is also the byte read for Belgio visibility on the telephone
            // page.
            FillCheckBox(chkProgSeAccesa, eeprom.param_gen.param[0], 0x05);
            FillCheckBox(chkCodeAbilitUtente, eeprom.param_gen.param[1], 0x02);
            FillCodeStringTextBox(txtCodiceComunicazione, eeprom.codici_servizio.comunicazione.cifre);
            FillCode_AF_TextBoxZeroPad(txtCodiceAccesso, eeprom.codici_servizio.accesso.cifre);
            #endregion
            #region Fill Profili TCM
            // The TCM profile list reuses the user-profile names and count, so its entries line up
            // one for one with lstProfiloUtente.
            lstProfiloTcm.Items.Clear();
            for (int i = 0; i < Bik3EEprom.MAX_PROFILI_UTENTE; i++)
            {
                lstProfiloTcm.Items.Add(eeprom.GetNomeProfiloUtente(i));
            }
            gestEventi.Set_SelectedIndexChanged(lstProfiloTcm, new System.EventHandler(this.lstProfiloTcm_SelectedIndexChanged));
            lstProfiloTcm.SelectedIndex = 0;
            #endregion

            #region Fill Scenari
            lstScenari.Items.Clear();
            // One scenario name per entry up to MAX_SCENARI. Selecting 0 loads the first scenario.
            for (int i = 0; i < Bik3EEprom.MAX_SCENARI; i++)
            {
                lstScenari.Items.Add(eeprom.GetNomeScenario(i));
            }
            gestEventi.Set_SelectedIndexChanged(lstScenari, new System.EventHandler(this.lstScenari_SelectedIndexChanged));
            lstScenari.SelectedIndex = 0;
            #endregion
        }

        #endregion
        #region CALENDARIO SETTIMANALE/FESTIVITà P.G. 284

        /// <summary>
        /// Builds the weekly schedule and holiday list. Both controls are detached first so that
        /// refilling and pre-checking do not fire their handlers.
        /// </summary>
        private void InitProgOrario()
        {
            Bik3Class.mainP.GestoreLog.WriteLine("Carico GUI Prog. Orario");

            gestEventi.UnSet_SelectedIndexChanged(lstProgOrarioGiorni);
            gestEventi.UnSet_ItemCheckEventHandler(chkLstFestivita);
            gestEventi.UnSet_SelectedIndexChanged(chkLstFestivita);

            lstProgOrarioGiorni.Items.Clear();
            // Seven fixed entries, Monday to Sunday, map to progr_orario.giorno[0] to [6], with
            // names passed through _TL.
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[0], _TL("Lunedì")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[1], _TL("Martedì")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[2], _TL("Mercoledì")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[3], _TL("Giovedì")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[4], _TL("Venerdì")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[5], _TL("Sabato")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[6], _TL("Domenica")));


            gestEventi.Set_SelectedIndexChanged(lstProgOrarioGiorni, new System.EventHandler(this.lstProgOrarioGiorni_SelectedIndexChanged));
            lstProgOrarioGiorni.SelectedIndex = 0;   // attiva l'update automatico



            chkLstFestivita.Items.Clear();
            // The holiday count is fixed at 10. An entry starts checked only when its giorno_inf
            // is above 0, so a zero start day shows as unchecked.
            for (int i = 0; i < 10; i++)
            {
                chkLstFestivita.Items.Add(_TL("Festività n.") + (i + 1).ToString());
                if (eeprom.festivita[i].giorno_inf.ToInt() > 0)
                    chkLstFestivita.SetItemChecked(i, true);
            }

            // The ItemCheck handler is attached only after the pre-checking, so the SetItemChecked
            // calls above do not run chkLstFestivita_ItemCheck.
            gestEventi.Set_ItemCheckEventHandler(chkLstFestivita, new ItemCheckEventHandler(this.chkLstFestivita_ItemCheck));
            gestEventi.Set_SelectedIndexChanged(chkLstFestivita, new System.EventHandler(this.chkLstFestivita_SelectedIndexChanged)); // attiva l'update automatico
            // Selecting holiday 0 fires the selection handler and fills the holiday detail
            // controls.
            chkLstFestivita.SelectedIndex = 0;

        }

        #endregion
    }
}
