/*
 * Lets the user edit the in-memory eeprom model from this panel. Right-click handlers on the zone
 * type combo and on the relay and siren grids build a per-zone mask. They show it through
 * MostraProprietaZonaBIT, write the result back and redraw with InitZone. Selecting an output in
 * lstUsciteOC fills its editors and runs LoadAndSaveOcFisico in load mode. Changing any of the
 * three position combos reruns it in save mode, which recomputes the physical address and stores
 * it in oc_fisico. Handlers share state through gestEventi parameters keyed per control, such as
 * "OC_LOGICO", "STOP_EVENTI" and "STOP_EVENT", used both as the current selection and as
 * re-entrancy guards.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Bik3.Class;
using Bik3.EEprom;
using static Bik3.EEprom.CustomBitmaps;
using Bik3.MyUserControls;
using CoreLib;
using static CoreLib.Class.Utils;
using CoreLib.EEProm;
using Xgsm.MyUserControls;

namespace Bik3.Windows.Panels
{
	public partial class ctrlProgrammaEE : UserControl, PreShowMethod
	{
		/// <summary>
		/// Right-click on the zone type combo: zones whose tipo equals the selected flag value
		/// start checked. After editing, checked zones get that value and zones that were checked
		/// but are now unchecked go to 0. Zones of other types left unchecked keep their type: with
		/// num=3, a zone that had 3 and is unchecked becomes 0, while a zone that had 2 stays 2.
		/// </summary>
		private void cmbZoneTipo_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && cmbZoneTipo.SelectedItem != null)
			{
				FlagContainer flagContainer = (FlagContainer)cmbZoneTipo.SelectedItem;
				int num = flagContainer.flag.IntValue;
				bool[] array = new bool[Bik3EEprom.MAX_ZONE];
				// Copy of the starting mask, so only zones that originally had this type are reset
				// to 0.
				bool[] array2 = new bool[Bik3EEprom.MAX_ZONE];
				for (int i = 0; i < array.Length; i++)
				{
					array[i] = this.eeprom.zona[i].tipo.IntValue == num;
					array2[i] = array[i];
				}
				string captionQP = _TL("Proprietà ZONE");
				string descrUtente = string.Format(_TL("TIPO ZONA {0} - Profilo 1"), cmbZoneTipo.Text);
				// The model is changed and InitZone redraws only when MostraProprietaZonaBIT
				// returns true.
				if (MostraProprietaZonaBIT(captionQP, descrUtente, ref array))
				{
					for (int j = 0; j < array.Length; j++)
					{
						if (array[j])
						{
							this.eeprom.zona[j].tipo.FromInt(num);
						}
						else if (array2[j])
						{
							this.eeprom.zona[j].tipo.FromInt(0);
						}
					}
					InitZone();
				}
			}
		}

		/// <summary>
		/// Right-click on a relay grid cell past the label column: the row index picks the relay
		/// bit. In column 1 each zone's rele_sat bit at that index fills the mask, and the title
		/// gets " - P1"; for example, row 2 gives "Espansione 3 - P1".
		/// </summary>
		private void dgZoneRele_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.ColumnIndex > 0)
			{
				int rowIndex = e.RowIndex;
				int columnIndex = e.ColumnIndex;
				bool[] array = new bool[Bik3EEprom.MAX_ZONE];
				if (columnIndex == 1)
				{
					for (int i = 0; i < array.Length; i++)
					{
						array[i] = this.eeprom.zona[i].rele_sat.GetAt(rowIndex);
					}
				}
				string captionQP = _TL("Proprietà ZONE");
				string text = string.Format(_TL("RELE' Espansione {0}"), rowIndex + 1);
				if (columnIndex == 1)
				{
					text += " - P1";
				}
				else if (columnIndex == 2)
				{
					text += " - P2";
				}
				string descrUtente = text;
				if (MostraProprietaZonaBIT(captionQP, descrUtente, ref array))
				{
					for (int j = 0; j < array.Length; j++)
					{
						if (columnIndex == 1)
						{
							this.eeprom.zona[j].rele_sat.SetAt(rowIndex, array[j]);
						}
					}
					InitZone();
				}
			}
		}

		/// <summary>
		/// Same flow as the relay grid, working on each zone's sirene bitmap at the row index.
		/// </summary>
		private void dgZoneSirene_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.ColumnIndex > 0)
			{
				int rowIndex = e.RowIndex;
				int columnIndex = e.ColumnIndex;
				bool[] array = new bool[Bik3EEprom.MAX_ZONE];
				if (columnIndex == 1)
				{
					for (int i = 0; i < array.Length; i++)
					{
						array[i] = this.eeprom.zona[i].sirene.GetAt(rowIndex);
					}
				}
				string captionQP = _TL("Proprietà ZONE");
				string text = _TL("SIRENA") + " " + (rowIndex + 1);
				if (columnIndex == 1)
				{
					text += " - P1";
				}
				else if (columnIndex == 2)
				{
					text += " - P2";
				}
				string descrUtente = text;
				if (MostraProprietaZonaBIT(captionQP, descrUtente, ref array))
				{
					for (int j = 0; j < array.Length; j++)
					{
						if (columnIndex == 1)
						{
							this.eeprom.zona[j].sirene.SetAt(rowIndex, array[j]);
						}
					}
					InitZone();
				}
			}
		}

		/// <summary>
		/// Stores the selected index under "OC_LOGICO" on cmbPosizioneOc before calling
		/// LoadAndSaveOcFisico(true), because that method reads the output index from there.
		/// </summary>
		private void lstUsciteOC_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstUsciteOC.SelectedIndex >= 0)
			{
				Oc oc = eeprom.oc[lstUsciteOC.SelectedIndex];
				gestEventi.AddParametro(cmbPosizioneOc, "OC_LOGICO", lstUsciteOC.SelectedIndex);
				LoadAndSaveOcFisico(true);
				FillStringTextBox(txtUsciteStr, eeprom.stringhe.oc[lstUsciteOC.SelectedIndex]);
				qcmbOcIco.SetImageList(imgListOcType);
				// Sixteen icon entries whose values put the index in the upper four bits, e.g.
				// entry 3 has value 48, while bits 0 to 2 of param[4] are bound to checkboxes
				// below.
				BITMAP8[] array = new BITMAP8[16];
				for (int i = 0; i < array.Length; i++)
				{
					array[i] = new BITMAP8(getOcTypeIconName(i), "");
					array[i].IntValue = i << 4;
				}
				FillComboBox(qcmbOcIco, oc.param[4], array, true, 240);
				FillCheckListBox(chkOcTipologia_0, oc.param[0], oc.FLAG_OC_BYTE_0);
				FillCheckListBox(chkOcTipologia_1, oc.param[1], oc.FLAG_OC_BYTE_1);
				// isFenice swaps in alternative flag sets for parameter bytes 2 and 3 only.
				if (!isFenice())
				{
					FillCheckListBox(chkOcTipologia_2, oc.param[2], oc.FLAG_OC_BYTE_2);
					FillCheckListBox(chkOcTipologia_3, oc.param[3], oc.FLAG_OC_BYTE_3);
				}
				else
				{
					FillCheckListBox(chkOcTipologia_2, oc.param[2], oc.FLAG_OC_BYTE_2_FENICE);
					FillCheckListBox(chkOcTipologia_3, oc.param[3], oc.FLAG_OC_BYTE_3_FENICE);
				}
				// One entry per area with only bit j set, so each checkbox maps to one bit of
				// oc.settori.
				BITMAP8[] array2 = new BITMAP8[Bik3EEprom.MAX_SETTORI];
				for (int j = 0; j < array2.Length; j++)
				{
					array2[j] = new BITMAP8((j + 1).ToString(), "");
					array2[j].SetAt(j, true);
				}
				FillCheckListBox(chkLstOcAssSett, oc.settori, array2);
				FillCheckBox(chkOcNormAttivo, oc.param[4], 0);
				FillCheckBox(chkOcLampeggia, oc.param[4], 1);
				FillCheckBox(chkOcComunicaStato, oc.param[4], 2);
				// Unsubscribing first keeps the handler attached once however often the selection
				// changes.
				if (isBelgioMode())
				{
					qTimeOc.ComandValueChanged -= QTimeOc_ComandValueChanged;
					qTimeOc.ComandValueChanged += QTimeOc_ComandValueChanged;
				}
				qTimeOc.AssignBitmap(oc.tempo);
				// When bit 3 of param[4] is set and the position value is non-zero, the control
				// panel and text box are disabled; otherwise both are enabled.
				GestoreOc.PosizioniOc posizioniOc = (GestoreOc.PosizioniOc)((CmbItem)cmbPosizioneOc.SelectedItem).chiave;
				if (eeprom.oc[lstUsciteOC.SelectedIndex].param[4].GetAt(3) && posizioniOc != 0)
				{
					pnlOcCtrl.Enabled = false;
					txtUsciteStr.Enabled = false;
				}
				else
				{
					pnlOcCtrl.Enabled = true;
					txtUsciteStr.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Attached only in Belgio mode: a command value of 0 disables all of this output's
		/// editors, any other value enables them.
		/// </summary>
		private void QTimeOc_ComandValueChanged(object sender, QTime.EventArgComandChange e)
		{
			bool enabled = e.cmdValue != 0;
			grpOcAssFisico.Enabled = enabled;
			chkLstOcAssSett.Enabled = enabled;
			chkOcTipologia_0.Enabled = enabled;
			chkOcTipologia_1.Enabled = enabled;
			chkOcTipologia_2.Enabled = enabled;
			chkOcTipologia_3.Enabled = enabled;
			chkOcNormAttivo.Enabled = enabled;
			chkOcLampeggia.Enabled = enabled;
			chkOcComunicaStato.Enabled = enabled;
			txtUsciteStr.Enabled = enabled;
			qcmbOcIco.Enabled = enabled;
		}

		/// <summary>
		/// These combos are also changed inside LoadAndSaveOcFisico; the STOP_EVENTI guard there
		/// stops those nested calls.
		/// </summary>
		private void cmbPosizioneOc_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadAndSaveOcFisico(false);
		}

		private void cmbMorsettoOc_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadAndSaveOcFisico(false);
		}

		private void cmbNumeroSatOc_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadAndSaveOcFisico(false);
		}

		/// <summary>
		/// In load mode it decodes oc_fisico into position, unit number and terminal, and rebuilds
		/// the combos without writing. In save mode it reads the three combos, rebuilds the lists,
		/// computes the physical address and writes it to oc_fisico.
		/// </summary>
		private void LoadAndSaveOcFisico(bool load_from_eeprom)
		{
			// -1 when no output has been selected yet; any value outside 0..MAX_OC-1 leaves
			// everything unchanged.
			int num = (int)gestEventi.GetParametro(cmbPosizioneOc, "OC_LOGICO", -1);
			if (num < 0 || num >= Bik3EEprom.MAX_OC)
			{
				return;
			}
			int num2 = this.eeprom.oc[num].oc_fisico.IntValue;
			// 255 is the stored unassigned value; mapping it to -1 lets the comparison with the
			// new address below treat it as unassigned.
			if (num2 == 255)
			{
				num2 = -1;
			}
			// Re-entrancy guard: setting SelectedIndex or refilling the combos below raises their
			// change events, which come back here and must return at once.
			if ((bool)gestEventi.GetParametro(cmbPosizioneOc, "STOP_EVENTI", false))
			{
				return;
			}
			gestEventi.AddParametro(cmbPosizioneOc, "STOP_EVENTI", true);
			GestoreOc.PosizioniOc row = GestoreOc.PosizioniOc.NON_ASSEGNATO;
			int num3 = 0;
			int num4 = 0;
			if (load_from_eeprom)
			{
				GestoreOc.ReverseSearch(num2, out row, out num3, out num4);
				if (this.isEEpromV2())
				{
					Bik3EEpromV2 bik3EEpromV = (Bik3EEpromV2)this.eeprom;
					// On V2 images, addresses of 96 and above belong to banks and are shown as a
					// satellite whose terminal code is 9 plus the module index; module 0 becomes
					// terminal 9.
					if (num2 >= 96)
					{
						row = GestoreOc.PosizioniOc.SATELLITE;
						int banco = bik3EEpromV.getBancoIndexFromOcFisico(num2);
						num3 = bik3EEpromV.getSatNumFromBanco(banco);
						num4 = 9 + bik3EEpromV.getModuloIndexFromOcFisico(num2);
					}
				}
			}
			else
			{
				row = GestoreOc.PosizioniOc.NON_ASSEGNATO;
				if (cmbPosizioneOc.SelectedItem != null)
				{
					row = (GestoreOc.PosizioniOc)((CmbItem)cmbPosizioneOc.SelectedItem).chiave;
				}
				num3 = 0;
				if (cmbNumeroSatOc.SelectedItem != null)
				{
					num3 = (int)((CmbItem)cmbNumeroSatOc.SelectedItem).chiave;
				}
				num4 = 0;
				if (cmbMorsettoOc.SelectedItem != null)
				{
					num4 = (int)((CmbItem)cmbMorsettoOc.SelectedItem).chiave;
				}
			}
			// The enum value is used directly as the combo index, so the combo's item order must
			// follow the enum.
			cmbPosizioneOc.SelectedIndex = (byte)row;
			cmbMorsettoOc.Show();
			int num5 = -1;
			Satellite satellite = null;
			if (row == 0)
			{
				cmbNumeroSatOc.Hide();
				cmbMorsettoOc.Hide();
			}
			else if (row == GestoreOc.PosizioniOc.CENTRALE)
			{
				cmbNumeroSatOc.Hide();
				cmbMorsettoOc.Show();
			}
			else if (row == GestoreOc.PosizioniOc.TASTIERA)
			{
				// Keypads expose two terminals, matching the count of 2 used below.
				if (num4 > 2)
				{
					num4 = 2;
				}
				cmbNumeroSatOc.Items.Clear();
				cmbNumeroSatOc.SelectedIndex = -1;
				// In Belgio mode only keypads flagged in bmp_tastiere are listed. Otherwise all
				// are listed, and unflagged ones are marked " *". Keys are 1-based, so unit number
				// 1 selects i = 0.
				for (int i = 0; i < Bik3EEprom.MAX_TASTIERE; i++)
				{
					if (!isBelgioMode() || this.eeprom.param_gen.bmp_tastiere.GetAt(i))
					{
						string text = _TL("Tastiera") + " {0}";
						if (!this.eeprom.param_gen.bmp_tastiere.GetAt(i))
						{
							text += " *";
						}
						CmbItem cmbItem = new CmbItem(i + 1, string.Format(text, i + 1));
						cmbNumeroSatOc.Items.Add(cmbItem);
						if (i == num3 - 1)
						{
							cmbNumeroSatOc.SelectedItem = cmbItem;
						}
					}
				}
				cmbMorsettoOc.Show();
				cmbNumeroSatOc.Show();
			}
			else if (row == GestoreOc.PosizioniOc.SATELLITE)
			{
				// num5 carries the satellite type into the terminal descriptions; it stays -1 when
				// no satellite number is chosen.
				if (num3 > 0)
				{
					num5 = eeprom.tipo_satelliti[num3 - 1].ToInt();
				}
				satellite = Bik3.Class.Satellite.GetSatellite(num5);
				cmbNumeroSatOc.Items.Clear();
				cmbNumeroSatOc.SelectedIndex = -1;
				for (int j = 0; j < Bik3EEprom.MAX_SATELLITI; j++)
				{
					if (!isBelgioMode() || eeprom.param_gen.bmp_satelliti.GetAt(j))
					{
						string text2 = _TL("Sat.") + " {0} [{1}]";
						if (!eeprom.param_gen.bmp_satelliti.GetAt(j))
						{
							text2 += " *";
						}
						// Each entry shows the satellite's type name in upper case, or empty
						// brackets when GetSatellite returns null.
						Satellite satellite2 = Bik3.Class.Satellite.GetSatellite(eeprom.tipo_satelliti[j].IntValue);
						string str = "";
						if (satellite2 != null)
						{
							str = satellite2.Nome;
						}
						CmbItem cmbItem2 = new CmbItem(j + 1, string.Format(text2, j + 1, str.ToUpper()));
						cmbNumeroSatOc.Items.Add(cmbItem2);
						if (j == num3 - 1)
						{
							cmbNumeroSatOc.SelectedItem = cmbItem2;
							num5 = eeprom.tipo_satelliti[j].ToInt();
						}
					}
				}
				cmbNumeroSatOc.Show();
			}
			// Terminal count per position: 8 by default for satellites, 7 for the central unit, 2
			// for a keypad.
			int num6 = 8;
			switch (row)
			{
			case GestoreOc.PosizioniOc.CENTRALE:
				satellite = new TIPO_SAT_CENATRALE();
				num6 = 7;
				break;
			case GestoreOc.PosizioniOc.TASTIERA:
				satellite = new TIPO_SAT_TASTIERA();
				num6 = 2;
				break;
			// Unassigned: the guard is released and 255 is stored in save mode. The method returns
			// before any address is computed, and the change is marked for sync in monitor mode.
			case GestoreOc.PosizioniOc.NON_ASSEGNATO:
				cmbMorsettoOc.Hide();
				cmbNumeroSatOc.Hide();
				gestEventi.AddParametro(cmbPosizioneOc, "STOP_EVENTI", false);
				if (!load_from_eeprom)
				{
					eeprom.oc[num].oc_fisico.IntValue = 255;
				}
				if (monitor_mode && !load_from_eeprom)
				{
					AddToSync(eeprom.oc[num].oc_fisico, cmbMorsettoOc);
					cmbMorsettoOc.ForeColor = color_modify;
				}
				return;
			}
			// With no known satellite type there are no terminals to list, so nothing is written.
			if (satellite == null)
			{
				cmbMorsettoOc.Hide();
				gestEventi.AddParametro(cmbPosizioneOc, "STOP_EVENTI", false);
				return;
			}
			cmbMorsettoOc.Items.Clear();
			cmbMorsettoOc.SelectedIndex = -1;
			for (int k = 1; k <= num6; k++)
			{
				CmbItem cmbItem3 = new CmbItem(k, GestoreOc.GetDescrizioneMorsetto(row, k, num5));
				// A description of "-" means that terminal is absent for this position and type,
				// so it is not offered.
				if (!(cmbItem3.valore == "-"))
				{
					cmbMorsettoOc.Items.Add(cmbItem3);
					if ((int)cmbItem3.chiave == num4)
					{
						cmbMorsettoOc.SelectedItem = cmbItem3;
					}
				}
			}
			// V2 satellites with a bank also get module entries keyed 9 to 9+PARZ_BANCO_DOM
			// inclusive, in the same key space as terminals.
			if (this.isEEpromV2())
			{
				Bik3EEpromV2 bik3EEpromV2 = (Bik3EEpromV2)this.eeprom;
				if (row == GestoreOc.PosizioniOc.SATELLITE && bik3EEpromV2.GetBancoIdFromSat(num3) >= 0)
				{
					for (int l = 0; l <= Bik3EEpromV2.PARZ_BANCO_DOM; l++)
					{
						CmbItem cmbItem4 = new CmbItem(9 + l, _TL("Modulo") + " " + (l + 1).ToString());
						cmbMorsettoOc.Items.Add(cmbItem4);
						if ((int)cmbItem4.chiave == num4)
						{
							cmbMorsettoOc.SelectedItem = cmbItem4;
						}
					}
				}
			}
			// Released before the address work, since nothing after this line changes the combos.
			gestEventi.AddParametro(cmbPosizioneOc, "STOP_EVENTI", false);
			// The default address comes from GestoreOc; for a V2 bank module the key is turned
			// back into a module index, e.g. key 10 gives modulo 1.
			int num7 = GestoreOc.GetIndirizzoFisico(row, num3, num4);
			if (this.isEEpromV2())
			{
				Bik3EEpromV2 bik3EEpromV2 = (Bik3EEpromV2)this.eeprom;
				if (row == GestoreOc.PosizioniOc.SATELLITE && num4 > 8 && bik3EEpromV2.GetBancoIdFromSat(num3) >= 0)
				{
					int banco = bik3EEpromV2.GetBancoIdFromSat(num3);
					int modulo = num4 - 9;
					num7 = bik3EEpromV2.getOcFisicoFromBancoModIndex(banco, modulo);
				}
			}
			// In monitor mode the output is queued for sync only when the new address differs from
			// the stored one; with 255 read as -1, picking an unchanged terminal queues nothing.
			if (monitor_mode && !load_from_eeprom && num2 != num7)
			{
				AddToSync(eeprom.oc[num].oc_fisico, cmbMorsettoOc);
				cmbMorsettoOc.ForeColor = color_modify;
			}
			if (!load_from_eeprom)
			{
				eeprom.oc[num].oc_fisico.FromInt(num7);
			}
			Console.WriteLine("Id OC fisico:" + num7);
		}

		/// <summary>
		/// The combo index selects one bit in the tamper, fire and antimask rele_sat bitmaps and
		/// one entry of tempi.rele_sat.
		/// </summary>
		private void cmbUsciteReleSatt_SelectedIndexChanged(object sender, EventArgs e)
		{
			int num = cmbUsciteReleSatt.SelectedIndex;
			FillCheckBox(chkUsciteReleSatTamper, eeprom.tamper.rele_sat, num);
			FillCheckBox(chkUsciteReleSatFire, eeprom.fire.rele_sat, num);
			FillCheckBox(chkUsciteReleSatAntimask, eeprom.antimask.rele_sat, num);
			qTime1UsciteReleSat.AssignBitmap(eeprom.tempi.rele_sat[num]);
		}

		private void lstProgOrarioGiorni_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstProgOrarioGiorni.SelectedItem != null)
			{
				LoadProgOrario((Progr_orario.Giorno)((CmbItem)lstProgOrarioGiorni.SelectedItem).chiave);
			}
		}

		/// <summary>
		/// STOP_EVENT is raised while the grid is filled, so the two cell handlers ignore
		/// programmatic changes. CUSTOM_EVENT records that those handlers are attached, so they are
		/// added only once.
		/// </summary>
		private void LoadProgOrario(Progr_orario.Giorno giorno)
		{
			gestEventi.AddParametro(dgvProgOrario, "STOP_EVENT", true);
			if (!(bool)gestEventi.GetParametro(dgvProgOrario, "CUSTOM_EVENT", false))
			{
				gestEventi.AddParametro(dgvProgOrario, "CUSTOM_EVENT", true);
				dgvProgOrario.CellValueChanged += dgvProgOrario_CellValueChanged;
				dgvProgOrario.CellBeginEdit += dgvProgOrario_CellBeginEdit;
			}
			// Each day has 16 operations, one per grid row.
			string[] array = new string[16];
			for (int i = 0; i < 16; i++)
			{
				array[i] = "N° " + (i + 1);
			}
			BITMAP8[] array2 = new BITMAP8[24];
			for (int j = 0; j < 24; j++)
			{
				array2[j] = new BITMAP8("", j.ToString());
				array2[j].FromInt(j);
			}
			BITMAP8[] array3 = new BITMAP8[60];
			for (int k = 0; k < 60; k++)
			{
				array3[k] = new BITMAP8("", k.ToString());
				array3[k].FromInt(k);
			}
			// Parameter choices show 1..MAX_OC while their values are 0-based, so the label "1"
			// has value 0.
			BITMAP8[] array4 = new BITMAP8[Bik3EEprom.MAX_OC];
			for (int l = 0; l < Bik3EEprom.MAX_OC; l++)
			{
				array4[l] = new BITMAP8("", (l + 1).ToString());
				array4[l].FromInt(l);
			}
			// Gathers the hour, minute, type and parameter bitmaps of the day's 16 operations,
			// column by column.
			BITMAP8[] array6 = new BITMAP8[16];
			BITMAP8[] array7 = new BITMAP8[16];
			BITMAP8[] array8 = new BITMAP8[16];
			BITMAP8[] array9 = new BITMAP8[16];
			for (int n = 0; n < 16; n++)
			{
				array6[n] = giorno.operazione[n].ora;
				array7[n] = giorno.operazione[n].minuto;
				array8[n] = giorno.operazione[n].tipo;
				array9[n] = giorno.operazione[n].param3;
			}
			FillDataGridLabel(dgvProgOrario, 0, array);
			FillDataGridComboBox(dgvProgOrario, 1, array6, array2);
			FillDataGridComboBox(dgvProgOrario, 2, array7, array3);
			if (!isFenice())
			{
				FillDataGridComboBox(dgvProgOrario, 3, array8, giorno.FLAG_OPERAZIONE);
			}
			else
			{
				FillDataGridComboBox(dgvProgOrario, 3, array8, giorno.FLAG_OPERAZIONE_FENICE);
			}
			gestEventi.AddParametro(dgvProgOrario, "COLUMN_LOADED_4", 0);
			FillDataGridComboBox(dgvProgOrario, 4, array9, array4);
			// Remembers which day the grid currently shows.
			gestEventi.AddParametro(dgvProgOrario, "C_GIORNO", giorno);
			// Rows whose type is 1 to 112 keep only area numbers in their parameter list.
			RiduciASettore(array8);
			gestEventi.AddParametro(dgvProgOrario, "STOP_EVENT", false);
		}

		/// <summary>
		/// When an edit starts in the type column, the parameter cell is set back to "1" first.
		/// </summary>
		private void dgvProgOrario_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if ((bool)gestEventi.GetParametro(dgvProgOrario, "STOP_EVENT", false))
			{
				return;
			}
			if (e.ColumnIndex == 3)
			{
				((DataGridViewComboBoxCell)dgvProgOrario[4, e.RowIndex]).Value = "1";
			}
		}

		/// <summary>
		/// After a type change the new type is looked up by its description in day 0's operation
		/// list. Types 1 to 112 get MAX_SETTORI choices, 113 to 159 get MAX_OC, and 160 and up get
		/// 15. Trimming from the end and then appending numbered strings gives exactly that many
		/// entries, and the value resets to "1". A type of 0 or an unmatched description leaves the
		/// list unchanged.
		/// </summary>
		private void dgvProgOrario_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if ((bool)gestEventi.GetParametro(dgvProgOrario, "STOP_EVENT", false))
			{
				return;
			}
			if (e.ColumnIndex == 3)
			{
				string text = ((DataGridViewComboBoxCell)dgvProgOrario[3, e.RowIndex]).Value.ToString();
				foreach (BITMAP_N item in eeprom.progr_orario.giorno[0].FLAG_OPERAZIONE)
				{
					if (!(item.Descrizione == text))
					{
						continue;
					}
					int intValue = item.IntValue;
					if (intValue > 0 && intValue <= 112)
					{
						DataGridViewComboBoxCell dataGridViewComboBoxCell = (DataGridViewComboBoxCell)dgvProgOrario[4, e.RowIndex];
						for (int num = dataGridViewComboBoxCell.Items.Count - 1; num >= Bik3EEprom.MAX_SETTORI; num--)
						{
							dataGridViewComboBoxCell.Items.RemoveAt(num);
						}
						for (int i = dataGridViewComboBoxCell.Items.Count; i < Bik3EEprom.MAX_SETTORI; i++)
						{
							dataGridViewComboBoxCell.Items.Add((i + 1).ToString());
						}
						dataGridViewComboBoxCell.Value = "1";
						break;
					}
					else if (intValue > 112 && intValue < 160)
					{
						DataGridViewComboBoxCell dataGridViewComboBoxCell2 = (DataGridViewComboBoxCell)dgvProgOrario[4, e.RowIndex];
						for (int num2 = dataGridViewComboBoxCell2.Items.Count - 1; num2 >= Bik3EEprom.MAX_OC; num2--)
						{
							dataGridViewComboBoxCell2.Items.RemoveAt(num2);
						}
						for (int j = dataGridViewComboBoxCell2.Items.Count; j < Bik3EEprom.MAX_OC; j++)
						{
							dataGridViewComboBoxCell2.Items.Add((j + 1).ToString());
						}
						dataGridViewComboBoxCell2.Value = "1";
						break;
					}
					else if (intValue >= 160)
					{
						DataGridViewComboBoxCell dataGridViewComboBoxCell3 = (DataGridViewComboBoxCell)dgvProgOrario[4, e.RowIndex];
						for (int num3 = dataGridViewComboBoxCell3.Items.Count - 1; num3 >= 15; num3--)
						{
							dataGridViewComboBoxCell3.Items.RemoveAt(num3);
						}
						for (int k = dataGridViewComboBoxCell3.Items.Count; k < 15; k++)
						{
							dataGridViewComboBoxCell3.Items.Add((k + 1).ToString());
						}
						dataGridViewComboBoxCell3.Value = "1";
						break;
					}
				}
			}
		}

		/// <summary>
		/// Only removes entries: the column was filled with MAX_OC choices, and rows whose type is
		/// area-based are cut to MAX_SETTORI.
		/// </summary>
		private void RiduciASettore(BITMAP8[] _PROG_ORARIO_OPERAZIONE_TIPO)
		{
			for (int i = 0; i < dgvProgOrario.Rows.Count; i++)
			{
				if (_PROG_ORARIO_OPERAZIONE_TIPO[i].IntValue > 0 && _PROG_ORARIO_OPERAZIONE_TIPO[i].IntValue <= 112)
				{
					DataGridViewComboBoxCell dataGridViewComboBoxCell = (DataGridViewComboBoxCell)dgvProgOrario[4, i];
					for (int num = dataGridViewComboBoxCell.Items.Count - 1; num >= Bik3EEprom.MAX_SETTORI; num--)
					{
						dataGridViewComboBoxCell.Items.RemoveAt(num);
					}
				}
			}
		}

		/// <summary>
		/// Copies all 16 operations of the selected day, field by field, into days 0 to 4. Copying
		/// a day onto itself changes nothing, and the grid is not reloaded here.
		/// </summary>
		private void btnCopiaLunVen_Click(object sender, EventArgs e)
		{
			if (lstProgOrarioGiorni.SelectedItem != null)
			{
				Progr_orario.Giorno giorno = (Progr_orario.Giorno)((CmbItem)lstProgOrarioGiorni.SelectedItem).chiave;
				for (int i = 0; i < 5; i++)
				{
					for (int j = 0; j < 16; j++)
					{
						eeprom.progr_orario.giorno[i].operazione[j].ora.CopyFrom(giorno.operazione[j].ora);
						eeprom.progr_orario.giorno[i].operazione[j].minuto.CopyFrom(giorno.operazione[j].minuto);
						eeprom.progr_orario.giorno[i].operazione[j].tipo.CopyFrom(giorno.operazione[j].tipo);
						eeprom.progr_orario.giorno[i].operazione[j].param3.CopyFrom(giorno.operazione[j].param3);
					}
				}
			}
		}
	}
}
