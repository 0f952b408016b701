/*
 * Edits the keypad, satellite and domotics-wizard parts of the EEPROM image through the controls
 * of this panel. Each keypad or satellite selection reloads its controls from the `eeprom` fields,
 * and each edit writes straight back to those fields. Per-control values such as the current
 * satellite index, the current keypad and each grid row's output are kept in `gestEventi` under
 * string keys, and later handlers read them back. Handlers are detached while their controls are
 * refilled programmatically and attached again afterwards. In `monitor_mode`, changed fields are
 * also passed to `AddToSync` and marked with the modify colour.
 */
namespace Bik3.Windows.Panels
{
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Drawing.Printing;
  using System.Windows.Forms;

  using Bik3;
  using Bik3.Class;
  using Bik3.EEprom;
  using Bik3.MyUserControls;
  using Bik3.Windows;
  using CoreLib;
  using static CoreLib.Class.Utils;
  using CoreLib.EEProm;
  using Microsoft.Win32;

  public partial class ctrlProgrammaEE : UserControl, PreShowMethod
  {
    /// <summary>
    /// Copies the keypad selected in `chkListTastiere` into the editing controls; with nothing
    /// selected it leaves every control unchanged.
    /// </summary>
    private void LoadCurrentTastiera()
    {
      if (this.chkListTastiere.SelectedItem != null)
      {
        CustomBitmaps.Tastiere currT = (CustomBitmaps.Tastiere) ((CmbItem) this.chkListTastiere.SelectedItem).chiave;
        if (this.chkListTastiere.SelectedIndex >= 0)
        {
          // The keypad name is looked up by list position, so the list order must match
          // `stringhe.tastiera`.
          this.FillStringTextBox(this.txtNomeTastiera, this.eeprom.stringhe.tastiera[this.chkListTastiere.SelectedIndex]);
        }
        this.FillCheckListBox(this.chkListTastieraParam, currT.abil[0], this.eeprom.tastiere[0].FLAG_ABIL_0);
        this.FillCheckListBox(this.chkLstTastParA600, currT.abil[1], this.eeprom.tastiere[0].FLAG_ABIL_1_CEN);
        // The click handler is detached while `Checked` is set, so that loading cannot write back.
        // The keypad is stored under "currT" for `ChkTastieraAudioBelgio_Click`. The box is
        // checked only when `abil[0]` equals exactly 127.
        if (this.isBelgioMode())
        {
          this.chkTastieraAudioBelgio.Click -= this.ChkTastieraAudioBelgio_Click;
          this.gestEventi.AddParametro(this.chkTastieraAudioBelgio, "currT", currT);
          this.chkTastieraAudioBelgio.Checked = ( ((BITMAP_N) currT.abil[0]).IntValue == 127);
          this.chkTastieraAudioBelgio.Click += this.ChkTastieraAudioBelgio_Click;
        }
        // Builds one entry per sector with only bit `i` set. Sectors that `IsSettoreAttivo`
        // reports active get a trailing "*".
        ArrayList settori_bmp = new ArrayList();
        for(int i=0;i<Bik3EEprom.MAX_SETTORI;i++)
        {
          string descr = this.eeprom.GetNomeSettore(i);
          if (this.eeprom.IsSettoreAttivo(i))
          {
            descr += "*";
          }
          BITMAP64 bmp64 = new BITMAP64("", descr);
          bmp64.SetAt(i,true);
          settori_bmp.Add(bmp64);
        }
        this.FillCheckListBox(this.chkLstTastiereSett, currT.settori, (BITMAP64[]) settori_bmp.ToArray(typeof(BITMAP64)));                
        // The combos' handlers are attached only on the first load. The "EVENTI_CUSTOM" flag stops
        // later loads from adding them a second time.
        this.gestEventi.AddParametro(this.cmbTeastLed1, "CURR_TASTIERA", currT);
        if (!(bool) this.gestEventi.GetParametro(this.cmbTeastLed1, "EVENTI_CUSTOM", false))
        {
          this.cmbTeastLed1.SelectedIndexChanged += this.cmbTeastLed_SelectedIndexChanged;
          this.cmbTeastLed2.SelectedIndexChanged += this.cmbTeastLed_SelectedIndexChanged;
          this.cmbTeastLed3.SelectedIndexChanged += this.cmbTeastLed_SelectedIndexChanged;
          this.cmbTeastLed4.SelectedIndexChanged += this.cmbTeastLed_SelectedIndexChanged;
          this.cmbTeastPuls1.SelectedIndexChanged += this.cmbTeastPuls_SelectedIndexChanged;
          this.cmbTeastPuls2.SelectedIndexChanged += this.cmbTeastPuls_SelectedIndexChanged;
          this.cmbTeastPuls3.SelectedIndexChanged += this.cmbTeastPuls_SelectedIndexChanged;
          this.cmbTeastPuls4.SelectedIndexChanged += this.cmbTeastPuls_SelectedIndexChanged;
          this.gestEventi.AddParametro(this.cmbTeastLed1, "EVENTI_CUSTOM", true);
        }
        // After loading, the four LED and four button combos stay disabled.
        this.cmbTeastLed1.Enabled = false;
        this.cmbTeastLed2.Enabled = false;
        this.cmbTeastLed3.Enabled = false;
        this.cmbTeastLed4.Enabled = false;
        this.cmbTeastPuls1.Enabled = false;
        this.cmbTeastPuls2.Enabled = false;
        this.cmbTeastPuls3.Enabled = false;
        this.cmbTeastPuls4.Enabled = false;
        
        this.FillNumericUD(this.numKeybScenA, currT.quickA, 0, Bik3EEprom.MAX_SCENARI);
        this.FillNumericUD(this.numKeybScenB, currT.quickB, 0, Bik3EEprom.MAX_SCENARI);
        this.FillCheckBox(this.chkTastiereQ_ON, currT.abil[2], 1);
        this.FillCheckBox(this.chkTastiereQ_HO, currT.abil[2], 2);
        this.FillCheckBox(this.chkTastiereQ_AR, currT.abil[2], 3);
        this.FillCheckBox(this.chkTastiereQ_PE, currT.abil[2], 4);
        // Builds 16 choices per half of `fasce_orarie`. `fascia1` holds the values 0..15.
        // `fascia2` holds the same values shifted left four bits, for example i=3 gives 48. The
        // arguments 15 and 240 cover the low and high four bits.
        BITMAP8[] fascia1 = new BITMAP8[16];
        BITMAP8[] fascia2 = new BITMAP8[16];
        for (int i = 0; i < fascia1.Length; i++)
        {
          fascia1[i] = new BITMAP8("", i.ToString());
          fascia2[i] = new BITMAP8("", i.ToString());
          fascia1[i].FromInt(i);
          fascia2[i].FromInt(i<<4);
        }
        this.FillComboBox(this.cmbKeyFascia1, currT.fasce_orarie, fascia1, true, 15);
        this.FillComboBox(this.cmbKeyFascia2, currT.fasce_orarie, fascia2, true, 240);
        return;
      }
    }

    /// <summary>
    /// Writes 127 or 0 into `abil[0]` of the keypad that `LoadCurrentTastiera` stored. It does
    /// nothing when no keypad was stored.
    /// </summary>
    private void ChkTastieraAudioBelgio_Click(object sender, EventArgs e)
    {
      CustomBitmaps.Tastiere currT = (CustomBitmaps.Tastiere)gestEventi.GetParametro(chkTastieraAudioBelgio, "currT", null);
      if (currT != null)
      {
        ((BITMAP_N)currT.abil[0]).IntValue = chkTastieraAudioBelgio.Checked ? 127 : 0;
      }
    }

    /// <summary>
    /// Forces the value out of the 1..9 band. Values 1..5 jump up to 10 and values 6..9 drop to 0.
    /// For example, 3 becomes 10 and 7 becomes 0, while 0 and values of 10 or more are kept.
    /// </summary>
    private static void numIntervalloLinkTestIp_ValueChanged(object sender, EventArgs e)
    {
      NumericUpDown numSentInpulse = (NumericUpDown) sender;
      if ((numSentInpulse.Value > 0) && (numSentInpulse.Value <= 5))
      {
        numSentInpulse.Value = 10;
      }
      if ((numSentInpulse.Value > 5) && (numSentInpulse.Value < 10))
      {
        numSentInpulse.Value = 0;
      }
    }

    private void cmbTeastLed_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void cmbTeastPuls_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Writes the new state into `bmp_satelliti` before refreshing, because `ItemCheck` runs before
    /// the list stores the new check state. The refresh therefore reads the updated bit, not the
    /// list.
    /// </summary>
    private void chkSatellitiABilitati_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      if (e.Index >= 0)
      {
        if (e.NewValue == CheckState.Checked)
        {
          eeprom.param_gen.bmp_satelliti.SetAt(e.Index, true);
        }
        else
        {
          eeprom.param_gen.bmp_satelliti.SetAt(e.Index, false);
          this.grpAssTelecomando.Hide();
          this.grpSatMorsetti.Hide();
          this.grpAssTelecomando.Hide();
        }
        this.chkSatellitiABilitati_SelectedIndexChanged(this, new EventArgs());
        // In monitor mode the row is coloured as modified and the whole satellite bitmap is queued
        // for sync.
        if (monitor_mode)
        {
          ((QCheckedListBox)sender).SetColoreRiga(e.Index, brush_modify);
          this.AddToSync(eeprom.param_gen.bmp_satelliti, this.chkSatellitiABilitati);
        }
      }
    }

    /// <summary>
    /// Hides all dependent groups, then rebuilds the satellite-type combo for the selected
    /// satellite. Disabled satellites get an empty, disabled combo.
    /// </summary>
    private void chkSatellitiABilitati_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.grpAssTelecomando.Hide();
      this.grpSatMorsetti.Hide();
      this.grpSensVirt.Hide();
      this.dgDomWiz.Hide();
      this.lblWizDom.Hide();
      
      if (this.chkSatellitiABilitati.SelectedIndex >= 0)
      {
        int i = this.chkSatellitiABilitati.SelectedIndex;
        Application.DoEvents();
        if (eeprom.param_gen.bmp_satelliti.GetAt(i))
        {
          this.cmbTipoSatellite.Enabled = true;
          gestEventi.UnSet_SelectedIndexChanged(cmbTipoSatellite);
          cmbTipoSatellite.Items.Clear();
          CmbItem certoItem = null;
          // Fenice devices use their own list of satellite types. The item whose value matches the
          // stored type becomes the initial selection.
          BITMAP8[] listTipoSat = eeprom.FLAG_TIPO_SATELLITE;
          if (isFenice())
          {
            listTipoSat = eeprom.FLAG_TIPO_SATELLITE_FENICE;
          }
          foreach (BITMAP8 bmp8_tipo_sat in listTipoSat)
          {
            CmbItem ic = new CmbItem(bmp8_tipo_sat, bmp8_tipo_sat.Descrizione.ToUpper());
            cmbTipoSatellite.Items.Add(ic);
            if (bmp8_tipo_sat.IntValue == eeprom.tipo_satelliti[i].IntValue)
            {
              certoItem = ic;
            }
          }
          // The satellite index is stored as "NUM_SAT" before the handler is set and the selection
          // assigned. Assigning the selection can then run `cmbTipoSatellite_SelectedIndexChanged`
          // with the index already in place.
          gestEventi.AddParametro(cmbTipoSatellite, "NUM_SAT", i);
          gestEventi.Set_SelectedIndexChanged(cmbTipoSatellite, cmbTipoSatellite_SelectedIndexChanged);
          cmbTipoSatellite.SelectedItem = certoItem;
        }
        else
        {
          gestEventi.UnSet_SelectedIndexChanged(cmbTipoSatellite);
          cmbTipoSatellite.SelectedIndex = -1;
          cmbTipoSatellite.Enabled = false;
          this.grpAssTelecomando.Hide();
        }
      }
    }


    /// <summary>
    /// Stores the chosen type for satellite "NUM_SAT", then shows the terminal list and the groups
    /// that depend on the type. It also enforces the virtual/type-24 compatibility rule and keeps
    /// remote-control positions and domotics banks consistent.
    /// </summary>
    private void cmbTipoSatellite_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.grpAssTelecomando.Hide();
      this.grpSatMorsetti.Hide();
      this.grpSensVirt.Hide();

      if (cmbTipoSatellite.SelectedItem != null)
      {
        int num = ((BITMAP_N) ((CmbItem) cmbTipoSatellite.SelectedItem).chiave).IntValue;
        int satNum = (int)this.gestEventi.GetParametro(cmbTipoSatellite, "NUM_SAT", -1);
        // In monitor mode the field is queued for sync only when the chosen type differs from the
        // stored one.
        if ((monitor_mode) && (satNum >= 0))
        {
          if (eeprom.tipo_satelliti[satNum].IntValue != num)
          {
            AddToSync(eeprom.tipo_satelliti[satNum], cmbTipoSatellite);
            cmbTipoSatellite.ForeColor = color_modify;
          }
        }
        // The old type is kept so that a rejected choice can be rolled back below.
        int oldTipoSat = eeprom.tipo_satelliti[satNum].ToInt();
        if (satNum >= 0)
        {
          eeprom.tipo_satelliti[satNum].FromInt(num);
        }
        int newTipoSat = eeprom.tipo_satelliti[satNum].IntValue;
        Satellite sat = Satellite.GetSatellite(newTipoSat);
        if (sat != null)
        {
          this.grpSatMorsetti.Show();
          this.lblMorsetti.Text = "";
          // Lists one line per enabled terminal of the new satellite type.
          foreach (int iMorsetto in sat.GetMorsettiAbilitati())
          {
            this.lblMorsetti.Text += sat.GetDescrizioneMorsetto(iMorsetto) + "\r\n";
          }

          this.grpSensVirt.Hide();
          // A virtual type, or type 24, is checked against every other enabled satellite. The
          // choice is rejected when the other satellite is virtual, or when it is type 24 and the
          // new type is not 24. Example: choosing a virtual type while satellite 3 is type 24 is
          // rejected, but two type-24 satellites may coexist.
          if (sat.isVirtual() || newTipoSat == 24)
          {
            for (int i = 0; i < Bik3EEprom.MAX_SATELLITI; i++)
            {
              Satellite antro = Satellite.GetSatellite(eeprom.tipo_satelliti[i].IntValue);
              if ((eeprom.param_gen.bmp_satelliti.GetAt(i)) && (antro != null) && (i != satNum))
              {
                if ((antro.isVirtual()) || (newTipoSat != 24 && eeprom.tipo_satelliti[i].IntValue == 24))
                {
                  MessageBox.Show(string.Format(_TL("Programmazione non consentita.\nValore incompatibile con il satellite numero {0}"), i + 1), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                  // On rejection the old type is restored and the combo cleared. The satellite is
                  // then unchecked, which goes through `chkSatellitiABilitati_ItemCheck` and
                  // clears its enable bit.
                  eeprom.tipo_satelliti[satNum].FromInt(oldTipoSat);
                  this.cmbTipoSatellite.SelectedIndex = -1;
                  this.chkSatellitiABilitati.SetItemChecked(this.chkSatellitiABilitati.SelectedIndex, false);
                  return;
                }
              }
            }
            if (sat.isVirtual())
            {
              this.grpSensVirt.Top = grpSatMorsetti.Top;
              this.grpSensVirt.Height = grpSatMorsetti.Height;
              this.grpSensVirt.Show();
            }
          }
          // In `sat_tcm`, 0xff marks a free position and any other value is the satellite index
          // that owns it. The combo lists "Non associato" (key 0xff), every free position and the
          // positions this satellite owns. If it owns several, the last one found is selected.
          if (sat.isWireless())
          {
            this.grpAssTelecomando.Show();
            gestEventi.UnSet_SelectedIndexChanged(this.cmbAssTel);
            this.cmbAssTel.Items.Clear();
            CmbItem selItem = new CmbItem(0xff, _TL("Non associato"));
            this.cmbAssTel.Items.Add(selItem);
            for (int i = 0; i < Bik3EEprom.MAX_SAT_TCM; i++)
            {
              if (this.eeprom.sat_tcm[i].IntValue == 0xff)
              {
                this.cmbAssTel.Items.Add(new CmbItem(i, _TL("Posizione") + " " + (i + 1).ToString()));
              }
              else if (this.eeprom.sat_tcm[i].IntValue == satNum)
              {
                CmbItem sel = new CmbItem(i, _TL("Posizione") + " " + (i + 1).ToString());
                this.cmbAssTel.Items.Add(sel);
                selItem = sel;
              }
            }
            gestEventi.AddParametro(this.cmbAssTel, "NUM_SAT", satNum);
            gestEventi.Set_SelectedIndexChanged(this.cmbAssTel, cmbAssTel_SelectedIndexChanged);
            this.cmbAssTel.SelectedItem = selItem;
          }
          else
          {
            // se non wireless libero le posizioni assegnate al satellite.
            for (int i = 0; i < eeprom.sat_tcm.Length; i++)
            {
              if (eeprom.sat_tcm[i].IntValue == satNum)
              {
                eeprom.sat_tcm[i].IntValue = 0xff;
              }
            }
            this.grpAssTelecomando.Hide();
          }

          // Type 9 on a V2 EEPROM links the satellite to a domotics bank. Banks are looked up with
          // the 1-based satellite number.
          if (isEEpromV2() && (newTipoSat == 9))
          {
            this.grpAssDom.Show();
            Bik3EEpromV2 eeV2 = (Bik3EEpromV2)eeprom;
            int oldNumeroBanco = eeV2.GetBancoIdFromSat(satNum+1);
            this.cmbAssDomotica.Items.Clear();
            this.cmbAssDomotica.SelectedIndexChanged -= this.CmbAssDomotica_SelectedIndexChanged;
            this.cmbAssDomotica.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAssDomotica.Items.Add(new CmbItem(-1, _TL("Non assegnato")));
            // Offered banks are the one already linked and any bank `IsBancoEnabled` reports as
            // not enabled. This keeps banks taken by other satellites out of the list.
            for (int i=0;i<Bik3EEpromV2.MAX_BANCHI_DOM;i++)
            {
              if ((i == oldNumeroBanco) || (!eeV2.IsBancoEnabled(i)))
              {
                this.cmbAssDomotica.Items.Add(new CmbItem(i, _TL("Banco") + " " + (i+1)));
              }
            }
            // The selection is made while the handler is detached, so showing the current bank
            // does not rewrite `DOM_banchi`.
            foreach (CmbItem ci in this.cmbAssDomotica.Items)
            {
              if (((int)ci.chiave) == oldNumeroBanco)
              {
                cmbAssDomotica.SelectedItem = ci;
                break;
              }
            }
            this.cmbAssDomotica.SelectedIndexChanged += this.CmbAssDomotica_SelectedIndexChanged;
            
            this.SetupWizDom(oldNumeroBanco);
          }
          else
          {
            this.grpAssDom.Hide();
            this.dgDomWiz.Hide();
            this.lblWizDom.Hide();
          }
        }
      }
    }
    
    /// <summary>
    /// Rebuilds the 32-row module grid of bank `nBanco`. It is hidden in Belgio mode or when no
    /// bank is given (`nBanco` &lt; 0). The grid is editable only while the domotics combo holds a
    /// real bank (key &gt;= 0).
    /// </summary>
    private void SetupWizDom(int nBanco)
    {
      Bik3EEpromV2 eeV2 = (Bik3EEpromV2)eeprom;
      if (isBelgioMode())
      {
        this.dgDomWiz.Hide();
        this.lblWizDom.Hide();
        return;
      }
      if (nBanco < 0)
      {
        this.dgDomWiz.Hide();
        this.lblWizDom.Hide();
        return;
      }
      this.dgDomWiz.Enabled = ((this.cmbAssDomotica.SelectedItem != null) && (((int)((CmbItem)this.cmbAssDomotica.SelectedItem).chiave) >= 0));
      // Handlers are detached while rows are added and cell values set, so that filling does not
      // run `DgDomWiz_CellValueChanged`.
      this.dgDomWiz.DataError -= this.dgDomRegole_DataError;
      this.dgDomWiz.CellValueChanged -= this.DgDomWiz_CellValueChanged;
      this.dgDomWiz.CurrentCellDirtyStateChanged -= this.DataGridView_CurrentCellDirtyStateChanged;
      this.dgDomWiz.Rows.Clear();
      int[] ocUsedDomIndex = eeV2.getDomOcIndexArray();
      this.dgDomWiz.SuspendLayout();
      // Each row stands for one module of the bank. Its output index is stored under "OC_" plus
      // the row, with -1 meaning none. The checkbox shows whether an output is linked, and the
      // output combo is read-only when none is linked.
      for (int y = 0; y < 32; y++)
      {
        int newRow = this.dgDomWiz.Rows.Add();
        DataGridViewTextBoxCell cellNum = new DataGridViewTextBoxCell();
        DataGridViewCheckBoxCell cellBool = new DataGridViewCheckBoxCell();
        DataGridViewComboBoxCell cellCombo = new DataGridViewComboBoxCell();
        cellNum.Value = (y+1).ToString();
        dgDomWiz[this.dgdomNumMod.Index, newRow] = cellNum;
        dgDomWiz[this.dgdomwModulo.Index, newRow] = cellBool;
        dgDomWiz[this.dgdomwOc.Index, newRow] = cellCombo;
        int currOc = eeV2.getDomOcByBancoModulo(nBanco+1, y);
        cellBool.Value = (currOc >= 0);
        gestEventi.AddParametro(this.dgDomWiz, "OC_" + y, currOc);
        LoadDataGridComboDomWizOcItems(cellCombo, currOc, ocUsedDomIndex);
        cellCombo.ReadOnly = (currOc < 0);
      }
      this.dgDomWiz.ResumeLayout();
      this.dgDomWiz.Show();
      this.lblWizDom.Show();
      this.dgDomWiz.CellValueChanged += this.DgDomWiz_CellValueChanged;
      this.dgDomWiz.CurrentCellDirtyStateChanged += this.DataGridView_CurrentCellDirtyStateChanged;
      this.dgDomWiz.DataError += this.dgDomRegole_DataError;
    }

    /// <summary>
    /// Commits checkbox and combo edits as soon as the cell becomes dirty. `CellValueChanged` then
    /// fires at once instead of when the cell loses focus.
    /// </summary>
    private void DataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
      ((DataGridView) sender).CommitEdit(DataGridViewDataErrorContexts.Commit);
    }

    /// <summary>
    /// Handles edits in the module grid. Ticking a row links a free output, unticking it releases
    /// the row's output, and picking a name in the combo moves the row to that output. Every path
    /// ends by rebuilding all row combos, so each list reflects the new use.
    /// </summary>
    private void DgDomWiz_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      Bik3EEpromV2 eeV2 = (Bik3EEpromV2)eeprom;
      int row = e.RowIndex;
      int col = e.ColumnIndex;
      string nonUsatoTxt = _TL("Non associato");

      // The "NUM_SAT" value is the satellite index, not its type. The bank is looked up with the
      // 1-based satellite number, and edits are ignored if either lookup fails.
      int tipoSat = (int)gestEventi.GetParametro(this.cmbTipoSatellite, "NUM_SAT", -1);
      if (tipoSat < 0)
      {
        return;
      }
      int nBanco = eeV2.GetBancoIdFromSat(tipoSat+1);
      if (nBanco < 0)
      {
        return;
      }
      int oldOc = (int) gestEventi.GetParametro(this.dgDomWiz, "OC_" + row, -1);
      DataGridViewCheckBoxCell cellBool = (DataGridViewCheckBoxCell) dgDomWiz[this.dgdomwModulo.Index, row];
      DataGridViewComboBoxCell cellCombo = (DataGridViewComboBoxCell)dgDomWiz[this.dgdomwOc.Index, row];
      if (col == this.dgdomwModulo.Index)
      {
        // Unticking calls `SetONE` on the old output's `oc_fisico` and clears the row back to "Non
        // associato", read-only.
        if ((bool)cellBool.Value == false)
        {
          if (oldOc >= 0)
          {
            eeV2.oc[oldOc].oc_fisico.SetONE();
            gestEventi.AddParametro(this.dgDomWiz, "OC_" + row, -1);
            cellCombo.Value = nonUsatoTxt;
            cellCombo.ToolTipText = "";
            cellCombo.ReadOnly = true;
          }
        }
        else
        {
          // Searches upward from one past the highest index in `getDomOcIndexArray` for an output
          // whose `oc_fisico` is 255. Example: used {3,7} starts at 8 and skips 8 if it is taken.
          // If no output is found before `MAX_OC`, the tick is undone.
          int[] ocUsedDomIndex = eeV2.getDomOcIndexArray();
          int currOc = 0;
          if ( ocUsedDomIndex.Length > 0 )
          {
            Array.Sort(ocUsedDomIndex);
            currOc = ocUsedDomIndex[ocUsedDomIndex.Length - 1] + 1;
          }
          while (currOc<Bik3EEprom.MAX_OC)
          {
            if (eeprom.oc[currOc].oc_fisico.IntValue != 255)
            {
              ++currOc;
            }
            else
            {
              break;
            }
          }
          if (currOc >= Bik3EEprom.MAX_OC)
          {
            cellBool.Value = false;
            return;
          }
          int ocFisicoNum = eeV2.getOcFisicoFromBancoModIndex(nBanco, row);
          gestEventi.AddParametro(this.dgDomWiz, "OC_" + row, currOc);
          cellCombo.ReadOnly = false;
          // Programs the output with the physical number derived from bank and module row, `tempo`
          // 1, all sectors, and bit 0 of `param[2]` set.
          eeV2.oc[currOc].oc_fisico.IntValue = ocFisicoNum;
          eeV2.oc[currOc].tempo.IntValue = 1;
          eeV2.oc[currOc].settori.SetONE();
          eeV2.oc[currOc].param[2].SetAt(0, true);
          this.ReloadAllDataGridComboDomWizOcItems();
        }
      }
      else if (col == this.dgdomwOc.Index)
      {
        // The output is found by comparing display names, so two outputs with the same `GetNomeOc`
        // text resolve to the lower index.
        string nomeScelto = cellCombo.Value.ToString();
        int nIndexScelto = -1;
        if (nomeScelto != nonUsatoTxt)
        {
          for (int i = 0; i < Bik3EEprom.MAX_OC; i++)
          {
            if (nomeScelto == eeV2.GetNomeOc(i))
            {
              nIndexScelto = i;
              break;
            }
          }
        }
        if (nIndexScelto >= 0)
        {
          int ocFisicoNum = eeV2.getOcFisicoFromBancoModIndex(nBanco, row);
          cellCombo.ToolTipText = eeV2.GetNomeDom(nIndexScelto);
          eeV2.oc[nIndexScelto].oc_fisico.IntValue = ocFisicoNum;
          eeV2.oc[nIndexScelto].tempo.IntValue = 1;
          eeV2.oc[nIndexScelto].settori.SetONE();
          eeV2.oc[nIndexScelto].param[2].SetAt(0, true);
        }
        // The previous output is released, and the row's stored index updated, only when the row
        // already had an output.
        if (oldOc >= 0)
        {
          eeV2.oc[oldOc].oc_fisico.SetONE();
          gestEventi.AddParametro(this.dgDomWiz, "OC_" + row, nIndexScelto);
        }
        this.ReloadAllDataGridComboDomWizOcItems();
      }
    }

    /// <summary>
    /// Fills one row's output combo with "Non associato", the row's own output, and every output
    /// that is free (`oc_fisico` 0xff) and not in `ocUsedDomIndex`. The current output's name
    /// becomes the value and its domotics name the tooltip. Otherwise the value is "Non associato".
    /// </summary>
    private void LoadDataGridComboDomWizOcItems(DataGridViewComboBoxCell dgcOc, int currOc, int[] ocUsedDomIndex)
    {
      Bik3EEpromV2 eeV2 = (Bik3EEpromV2)eeprom;
      string nonUsatoTxt = _TL("Non associato");
      dgcOc.Items.Clear();
      dgcOc.Items.Add(nonUsatoTxt);
      bool okValueFound = false;
      for (int i = 0; i < Bik3EEprom.MAX_OC; i++)
      {
        if ((i == currOc) || ((Array.IndexOf(ocUsedDomIndex, i) < 0) && (eeprom.oc[i].oc_fisico.IntValue == 0xff)))
        {
          string ic = eeV2.GetNomeOc(i);
          dgcOc.Items.Add(ic);
          if (i == currOc)
          {
            okValueFound = true;
            dgcOc.Value = ic;
            dgcOc.ToolTipText = eeV2.GetNomeDom(i);
          }
        }
      }
      if (!okValueFound)
      {
        dgcOc.Value = nonUsatoTxt;
      }
    }

    /// <summary>
    /// Rebuilds every row's combo from its stored "OC_" index. Grid handlers are detached
    /// meanwhile, because changing cell values would otherwise run `DgDomWiz_CellValueChanged`
    /// again.
    /// </summary>
    private void ReloadAllDataGridComboDomWizOcItems()
    {
      this.dgDomWiz.CellValueChanged -= this.DgDomWiz_CellValueChanged;
      this.dgDomWiz.CurrentCellDirtyStateChanged -= this.DataGridView_CurrentCellDirtyStateChanged;
      int[] ocUsedDomIndex = ((Bik3EEpromV2)eeprom).getDomOcIndexArray();
      for (int y = 0; y < dgDomWiz.Rows.Count; y++)
      {
        int currOc = (int)gestEventi.GetParametro(this.dgDomWiz,"OC_" + y, -1);
        DataGridViewComboBoxCell cellCombo = (DataGridViewComboBoxCell)dgDomWiz[this.dgdomwOc.Index, y];
        LoadDataGridComboDomWizOcItems(cellCombo, currOc, ocUsedDomIndex);
      }
      this.dgDomWiz.CellValueChanged += this.DgDomWiz_CellValueChanged;
      this.dgDomWiz.CurrentCellDirtyStateChanged += this.DataGridView_CurrentCellDirtyStateChanged;
    }

    /// <summary>
    /// Links the selected satellite (1-based) to the chosen bank. It first zeroes every bank entry
    /// that held this satellite, so a satellite ends up in at most one bank. The key -1 only
    /// unlinks. The grid is then rebuilt for the new bank.
    /// </summary>
    private void CmbAssDomotica_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!isEEpromV2())
      {
        return;
      }
      Bik3EEpromV2 eeV2 = (Bik3EEpromV2)eeprom;
      int nSat = this.chkSatellitiABilitati.SelectedIndex+1;
      int nDom = (int)((CmbItem)((ComboBox)sender).SelectedItem).chiave;

      if (nDom >= eeV2.DOM_banchi.Length)
      {
        return;
      }
      foreach (BITMAP8 b in eeV2.DOM_banchi)
      {
        if (b.IntValue == nSat)
        {
          b.IntValue = 0;
        }
      }
      if (nDom >= 0)
      {
        eeV2.DOM_banchi[nDom].IntValue = nSat;
      }
      SetupWizDom(nDom);
    }

    /// <summary>
    /// Moves the remote-control position of satellite "NUM_SAT". Every position it owned is
    /// released, then the chosen position is taken, unless the choice is "Non associato" (0xff).
    /// </summary>
    private void cmbAssTel_SelectedIndexChanged(object sender, EventArgs e)
    {
      int satNum = (int)this.gestEventi.GetParametro(this.cmbAssTel, "NUM_SAT", -1);
      if ( satNum < 0 && satNum != 0xff)
      {
        return;
      }
      if (cmbAssTel.SelectedItem != null)
      {
        int sat_pos = (int) ((CmbItem) cmbAssTel.SelectedItem).chiave;

        // Snapshots of `sat_tcm` before and after the change let monitor mode sync only when a
        // value actually changed. In that case every entry is queued, since a release and a new
        // assignment can touch several positions.
        int[] native_val=new int[eeprom.sat_tcm.Length];
        for(int j=0;j<eeprom.sat_tcm.Length;j++)
        {
          native_val[j] = eeprom.sat_tcm[j].IntValue;
        }

        for (int i = 0; i < eeprom.sat_tcm.Length; i++)
        {
          if (eeprom.sat_tcm[i].IntValue == satNum)
          {
            eeprom.sat_tcm[i].IntValue = 0xff;
          }            
        }

        if ((sat_pos >= 0) && (sat_pos != 0xff))
        {
          eeprom.sat_tcm[sat_pos].FromInt(satNum);
        }

        int[] new_val=new int[eeprom.sat_tcm.Length];
        for(int j=0;j<eeprom.sat_tcm.Length;j++)
        {
          new_val[j] = eeprom.sat_tcm[j].IntValue;
        }

        if (monitor_mode)
        {
          bool isSync = false;
          for (int j = 0; j < eeprom.sat_tcm.Length; j++)
          {
            if (native_val[j] != new_val[j])
            {
              isSync = true;
              break;
            }
          }

          if (isSync)
          {
            for (int j = 0; j < eeprom.sat_tcm.Length; j++)
            {
              this.AddToSync(eeprom.sat_tcm[j], (Control)sender);
            }  
          }
        }
      }
    }
  }}
