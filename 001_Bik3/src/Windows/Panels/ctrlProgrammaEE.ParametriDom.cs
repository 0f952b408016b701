/*
 * Shows the parameter editors for a module of the V2 EEPROM on this panel. ReloadParamDOM does the
 * work, and only for a V2 EEPROM. A per-type 32-bit map from HT_DOM_PARAM sets which labels,
 * combos and panels are visible. The module's DOM_pgm fields 0, 1 and 2 are then loaded into
 * combos and check boxes through FillComboBox and FillCheckBox, with option lists built on the
 * spot for the selected type code. Two separate parts react to the selection in lstUsciteDom and
 * in lstDomParam. Each part acts only when that selection maps to numModulo through getDomOcIndex.
 */
#region

using System.Drawing;
using System.Management;
using System.Windows.Forms;
using Pelvaren.Properties;
using static CoreLib.Class.Utils;
using CoreLib.EEProm;
using Bik3.EEprom;

#endregion

namespace Bik3.Windows.Panels
{
	public partial class ctrlProgrammaEE : UserControl, PreShowMethod
	{
        /// <summary>
        /// Sets one bit on the given option and returns the same reference, so that an option with
        /// a single bit set can be written inline in an array initializer. For example, WithBit(x,
        /// 7) gives an option whose value carries 128.
        /// </summary>
        private static BITMAP8 WithBit(BITMAP8 item, int bit)
        {
            item.SetAt(bit, true);
            return item;
        }

        /// <summary>
        /// tipoModulo is the type code and numModulo indexes e.DOM_pgm. Decimal and hex codes are
        /// mixed here: 64 = 0x40, 65 = 0x41, 66 = 0x42, 67 = 0x43, 68 = 0x44, 69 = 0x45. The first
        /// part sets visibility and the picture from tipoModulo. The second part fills the editors
        /// from the type selected in cmbModuloDomType.
        /// </summary>
        private void ReloadParamDOM(int tipoModulo, int numModulo)
        {
            // DOM_pgm and getDomOcIndex exist only on Bik3EEpromV2, so any other EEPROM leaves the
            // panel untouched.
            if(!isEEpromV2())
                return;
            Bik3EEpromV2 e = (Bik3EEpromV2) eeprom;
            BITMAP32 lstParamDom;
            
          
            // Each bit of this map turns one control or panel on. A type with no entry gets a map
            // of all zeros, so every bit-controlled control below is hidden for it.
            if(this.HT_DOM_PARAM.ContainsKey((int)tipoModulo))
                lstParamDom = this.HT_DOM_PARAM[(int)tipoModulo];
            else
            {
                lstParamDom = new BITMAP32();
                lstParamDom.IntValue=0;
            }

            // First part. It acts only when an output is selected in lstUsciteDom and that
            // output's getDomOcIndex matches the module being reloaded.
            if(this.lstUsciteDom.SelectedItem!=null)
            {
                //DOM SELECTED
                int idx = (int)((CmbItem) this.lstUsciteDom.SelectedItem).chiave;
                if(e.getDomOcIndex(idx)==numModulo)
                {
                    // The application-command combos reuse bits of the program fields. For types
                    // 64 and 65, combo 1 shows bit 0 of field 0: value 0 is "Pulsante" and mask
                    // 0x01 is "Interruttore". Each mask passed equals the bit that the second
                    // option sets.
                    if(tipoModulo == 64 || tipoModulo == 65)
                    {
                        this.FillComboBox(cmbDomAppComando1, e.DOM_pgm[numModulo][0],new BITMAP8[]
                                                                                           	{
                                                                                           		new BITMAP8("", _TL("Pulsante")) { IntValue = 0 },
                                                                                           		WithBit(new BITMAP8("", _TL("Interruttore")), 0)
                                                                                           	},true,0x01);
                    }
                    // Combo 2 reads a different bit by type. Type 64 uses bit 2 of field 0 (mask
                    // 0x04), and type 68 uses bit 0 (mask 0x01). These are the same bits the
                    // cmbParamDomModI2 combo shows further down for each type.
                    if(tipoModulo == 64)
                    {
                        this.FillComboBox(cmbDomAppComando2, e.DOM_pgm[numModulo][0],new BITMAP8[]
                                                                                           	{
                                                                                           		new BITMAP8("", _TL("Pulsante")) { IntValue = 0 },
                                                                                           		WithBit(new BITMAP8("", _TL("Interruttore")), 2)
                                                                                           	},true,0x04);
                    }
                    else if(tipoModulo==68)
                        this.FillComboBox(cmbDomAppComando2, e.DOM_pgm[numModulo][0],new BITMAP8[]
                                                                                           	{
                                                                                           		new BITMAP8("", _TL("Pulsante")) { IntValue = 0 },
                                                                                           		WithBit(new BITMAP8("", _TL("Interruttore")), 0)
                                                                                           	},true,0x01);
                                                                                           	
                    // Combo 3 exists only for type 64 and reads field 2, bit 5 (0x20).
                    // cmbParamDomModI3 shows the same bit below.
                    if(tipoModulo == 64)
                    {
                        this.FillComboBox(cmbDomAppComando3, e.DOM_pgm[numModulo][2],new BITMAP8[]
                                                                                           	{
                                                                                           		new BITMAP8("", _TL("Pulsante")) { IntValue = 0 },
                                                                                           		WithBit(new BITMAP8("", _TL("Interruttore")), 5)
                                                                                           	},true,0x20);
                    }
                    // Type 0x43 always shows input 2, even when bit 3 of its field map is clear.
                    bool mostraIN2 = lstParamDom.GetAt(3) || tipoModulo==0x43;
                    // Bit 10 of the map turns on input 3. Bit 3 turns on input 2, with the type
                    // override above.
                    bool mostraIN3 = lstParamDom.GetAt(10);
                    
                    // The label, type combo, number label and number combo of each input are shown
                    // or hidden together, so the row never appears half drawn.
                    lblDomIN2.Visible = mostraIN2;
                    cmbDomIN2Type.Visible = mostraIN2;
                    lblDomIN2Num.Visible = mostraIN2;
                    cmDomI2Num.Visible = mostraIN2;
                    lblDomIN3.Visible = mostraIN3;
                    cmbDomIN3Type.Visible = mostraIN3;
                    lblDomIN3Num.Visible = mostraIN3;
                    cmDomI3Num.Visible = mostraIN3;
                    
                    // Map bits 6, 5 and 11 each turn on one command combo and its label: bit 6 for
                    // I1, bit 5 for I2, bit 11 for I3.
                    lblDomAppComandoI1.Visible = lstParamDom.GetAt(6);
                    cmbDomAppComando1.Visible = lstParamDom.GetAt(6);
                    lblDomAppComandoI2.Visible = lstParamDom.GetAt(5);
                    cmbDomAppComando2.Visible = lstParamDom.GetAt(5);
                    lblDomAppComandoI3.Visible = lstParamDom.GetAt(11);
                    cmbDomAppComando3.Visible = lstParamDom.GetAt(11);
                    // The group box is hidden when all three combos inside it are hidden. This
                    // avoids showing an empty frame.
                    grpDomAppComando.Visible = (lstParamDom.GetAt(6) || lstParamDom.GetAt(5) || lstParamDom.GetAt(11));
                    
                    // This runs after the visibility flags are set and is given the same flags,
                    // for both input type combos.
                    CmbDomINXType_SelectedIndexChanged_WorkAround(this.cmbDomIN2Type,mostraIN2);
                    CmbDomINXType_SelectedIndexChanged_WorkAround(this.cmbDomIN3Type,mostraIN3);
                      // The picture is chosen from tipoModulo. Types 0x40, 0x41, 0x42 and 0x43
                      // each have an image resource. Any other type clears the image, so the
                      // picture of the last module shown does not linger.
                      if (tipoModulo == 0x40)
                      {
                        pctDom.Image = Resources.img_dom_rele1;
                      }
                      else if (tipoModulo == 0x41)
                      {
                        pctDom.Image = Resources.img_dom_rele2;
                      }
                      else if (tipoModulo == 0x43)
                      {
                        pctDom.Image = global::Pelvaren.Properties.Resources.img_dom_dimmer;
                      }
                      else if (tipoModulo == 0x42)
                      {
                        pctDom.Image = global::Pelvaren.Properties.Resources.img_dom_tapp;
                      }
                      else
                      {
                        pctDom.Image = (Image) null;
                      }
                    
                    
                }
            }
            // Second part. It is keyed on the lstDomParam selection and needs the same
            // getDomOcIndex match as the first part.
            if (this.lstDomParam.SelectedItem != null)
            {
                int idx2 = (int) ((CmbItem) this.lstDomParam.SelectedItem).chiave;
                if (e.getDomOcIndex(idx2) == numModulo)
                {
                    // The three per-input mode panels are always hidden here. Every other panel
                    // follows one map bit: bits 0 to 4, 7 to 10 and 12 to 22 in the order written.
                    // Bits 5, 6 and 11 are used only by the command combos in the first part.
                    this.pnlDomParamModoI1.Visible = false;
                    this.pnlDomParamModoI2.Visible = false;
                    this.pnlDomParamModoI3.Visible = false;
                    this.pnlDomParamUscita1.Visible = lstParamDom.GetAt(0);
                    pnlDomParamIngressoI1.Visible = lstParamDom.GetAt(1);
                    pnlDomParamI1forzastatoU1.Visible = lstParamDom.GetAt(2);
                    pnlDomParamIngressoI2.Visible = lstParamDom.GetAt(3);
                    pnlDomParamCorrenteContinua.Visible = lstParamDom.GetAt(4);
                    pnlDomParamStatoRipristino.Visible = lstParamDom.GetAt(7);
                    pnlDomParamRipetitore.Visible = lstParamDom.GetAt(8);
                    pnlDomParamOffsetTemp.Visible = lstParamDom.GetAt(9);
                    pnlDomParamIngressoI3.Visible = lstParamDom.GetAt(10);
                    pnlDomParam5060Hz.Visible = lstParamDom.GetAt(12);
                    pnlDomParamSogliaConsumo.Visible = lstParamDom.GetAt(13);
                    pnlDomParamUscita2.Visible = lstParamDom.GetAt(14);
                    pnlDomParamU1segueStatoI1.Visible = lstParamDom.GetAt(15);
                    pnlDomParamU2segueStatoI2.Visible = lstParamDom.GetAt(16);
                    pnlDomParamModoTap.Visible = lstParamDom.GetAt(17);
                    pnlDomParamTempoMov.Visible = lstParamDom.GetAt(18);
                    pnlDomParamAngoloVen.Visible = lstParamDom.GetAt(19);
                    pnlDomParamLivelloAlzata.Visible = lstParamDom.GetAt(20);
                    pnlDomParamModoI.Visible = lstParamDom.GetAt(21);
                    pnlDomParamLivDimmer.Visible = lstParamDom.GetAt(22);
                    // No selected type in cmbModuloDomType means the panels are shown or hidden
                    // but no editor is loaded. Note that this branch switches on that combo's key,
                    // not on tipoModulo.
                    if (this.cmbModuloDomType.SelectedItem != null)
                    {
                        int idxModuloDom = (int) ((CmbItem) this.cmbModuloDomType.SelectedItem).chiave;
                        int idxModuloDom_info = (int) numModulo;

                        // Type 64 layout. Field 0: bit 7 is out 1 NO/NC, bit 6 is in 1 NO/NC, bit
                        // 5 is I1 forza U1, bit 4 is in 2 NO/NC, bit 3 is corrente continua, bit 2
                        // is the I2 mode and bit 0 is the I1 mode. Field 1: bits 7 and 6 are flags
                        // and bits 0 to 5 are the offset. Field 2: bit 7 is in 3, bit 5 is the I3
                        // mode, bit 4 is 50/60 Hz and bits 0 to 3 are the consumption threshold.
                        if (idxModuloDom == 64)
                        {
                            this.FillComboBox(cmbParamDomOut1, e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[2]
                            {
								new BITMAP8("", _TL("NO")) { IntValue = 0 },
                                WithBit(new BITMAP8("", _TL("NC")), 7)
                            }, true, 128);
                            this.FillComboBox(cmbParamDomIn1, e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[2]
							{
								new BITMAP8("", _TL("NO")) { IntValue = 0 },
								WithBit(new BITMAP8("", _TL("NC")), 6)
							}, true, 64);
                            // For the check boxes, the last number is a bit index, not a mask.
                            // Here it is bit 5 of field 0.
                            this.FillCheckBox(chkParamDomI1forzaU1, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][0], 5);
                            this.FillComboBox(cmbParamDomIn2, e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[]
                                                                                                   	{
                                                                                                   		new BITMAP8("", _TL("NO")) { IntValue = 0 },
                                                                                                   		WithBit(new BITMAP8("", _TL("NC")), 4)
                                                                                                   	}, true, 16);
                            this.FillCheckBox(chkParamDomCorrenteContinua, (BITMAP_N)e.DOM_pgm[idxModuloDom_info][0], 3);
                            // Mask 4 is bit 2, the same bit that cmbDomAppComando2 shows in the
                            // first part. The two combos display one stored value.
                            this.FillComboBox(cmbParamDomModI2, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[]
																								{
																									new BITMAP8("", _TL("Pulsante")) { IntValue = 0 },
																									WithBit(new BITMAP8("", _TL("Interruttore")), 2)
																								}, true, 4);
                            this.FillComboBox(cmbParamDomModI1, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[]
																								{
																									new BITMAP8("", _TL("Pulsante")) { IntValue = 0 },
																									WithBit(new BITMAP8("", _TL("Interruttore")), 0)
																								}, true, 1);
                            // The ripristino check box is the only one given the extra true
                            // argument. The same holds in every type branch.
                            this.FillCheckBox(chkParamDomStatoRipristino, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1], 7, true);
                            this.FillCheckBox(chkParamDomRipetitore, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1], 6);
                            // There are 63 offset steps. Step j is labelled -3.1 + 0.1·j degrees
                            // and takes its value from the signed number j - 31. So j = 0 is
                            // "-3.1°" from -31, j = 31 is "0°" from 0, and j = 62 is "3.1°" from
                            // 31.
                            BITMAP8[] rangeAngolo = new BITMAP8[63];
                            for (int j = 0; j < 63; j++)
                            {
                                string strTmp = (-3.1 + j*0.1).ToString() + "°";
                                rangeAngolo[j] = new BITMAP8("", strTmp);
                                rangeAngolo[j].FromSignedInt((int) (-31 + j));
                            }
                            // Mask 63 gives the offset the low six bits of field 1, below the two
                            // flag bits 7 and 6.
                            this.FillComboBox(cmbParamDomOffsetTemp, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1], rangeAngolo, true, 63);
                            // Input 3 settings sit in field 2. Bit 7 is NO/NC (mask 128) and bit 5
                            // is the mode (mask 32).
                            FillComboBox(cmbParamDomIn3, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][2], new BITMAP8[]
																								{
																									new BITMAP8("", _TL("NO")) { IntValue = 0 },
																									WithBit(new BITMAP8("", _TL("NC")), 7)
																								}, true, 128);
                            this.FillComboBox(cmbParamDomModI3, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][2], new BITMAP8[]
																								{
																									new BITMAP8("", _TL("Pulsante")) { IntValue = 0 },
																									WithBit(new BITMAP8("", _TL("Interruttore")), 5)
																								}, true, 32);
                            this.FillCheckBox(chkParamDom5060Hz, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][2], 4);
                            // Sixteen threshold steps, labelled 10·j percent with value j. For
                            // example, j = 5 reads "50%" and stores 5. Step 0 is relabelled with
                            // the "Mai" text in place of "0%".
                            BITMAP8[] rangeConsumo = new BITMAP8[16];
                            for (int j = 0; j < 16; j++)
                            {
                                rangeConsumo[j] = new BITMAP8("", (10*j).ToString() + "%");
                                if (j == 0) rangeConsumo[j].Descrizione = _TL("Mai");
                                rangeConsumo[j].IntValue = j;
                            }
                            // Mask 15 keeps the threshold in the low nibble of field 2, so values
                            // 0 to 15 fit exactly.
                            this.FillComboBox(cmbParamDomSogliaConsumo, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][2], rangeConsumo, true, 15);
                        }
                        else if (idxModuloDom == 65)
						{
							// Type 65 uses the same field 0 bits as type 64 for out 1, in 1,
							// corrente continua and the I1 mode. Bit 5 is shown by
							// chkParamDomU1segueI1 instead of the forza box. There are no input 2
							// or input 3 editors.
							this.FillComboBox(cmbParamDomOut1, e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[2]
							{
								new BITMAP8("", _TL("NO")) { IntValue = 0 },
								WithBit(new BITMAP8("", _TL("NC")), 7)
							}, true, 128);
							this.FillComboBox(cmbParamDomIn1, e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[2]
							{
								new BITMAP8("", _TL("NO")) { IntValue = 0 },
								WithBit(new BITMAP8("", _TL("NC")), 6)
							}, true, 64);
							// The ripristino, ripetitore, offset, 50/60 Hz and threshold editors
							// that follow repeat the type 64 bit positions exactly.
							this.FillCheckBox(chkParamDomU1segueI1, (BITMAP_N)e.DOM_pgm[idxModuloDom_info][0], 5);
							this.FillCheckBox(chkParamDomCorrenteContinua, (BITMAP_N)e.DOM_pgm[idxModuloDom_info][0], 3);
							this.FillComboBox(cmbParamDomModI1, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[]
																								{
																									new BITMAP8("", _TL("Pulsante")) { IntValue = 0 },
																									WithBit(new BITMAP8("", _TL("Interruttore")), 0)
																								}, true, 1);
							this.FillCheckBox(chkParamDomStatoRipristino, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1], 7, true);
							this.FillCheckBox(chkParamDomRipetitore, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1], 6);
							BITMAP8[] rangeAngolo = new BITMAP8[63];
							for (int j = 0; j < 63; j++)
							{
								string strTmp = (-3.1 + j*0.1).ToString() + "°";
								rangeAngolo[j] = new BITMAP8("", strTmp);
								rangeAngolo[j].FromSignedInt((int) (-31 + j));
							}
							this.FillComboBox(cmbParamDomOffsetTemp, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1], rangeAngolo, true, 63);
							this.FillCheckBox(chkParamDom5060Hz, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][2], 4);
							BITMAP8[] rangeConsumo = new BITMAP8[16];
							for (int j = 0; j < 16; j++)
							{
								rangeConsumo[j] = new BITMAP8("", (10*j).ToString() + "%");
								if (j == 0) rangeConsumo[j].Descrizione = _TL("Mai");
								rangeConsumo[j].IntValue = j;
							}
							this.FillComboBox(cmbParamDomSogliaConsumo, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][2], rangeConsumo, true, 15);
						}
						else if (idxModuloDom == 68)
						{
							// Type 68 places its out 2 and in 2 settings at bits 7 and 6 of field
							// 0. Those are the positions that types 64 and 65 use for out 1 and in
							// 1.
							this.FillComboBox(cmbParamDomOut2, e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[2]
							{
								new BITMAP8("", _TL("NO")) { IntValue = 0 },
								WithBit(new BITMAP8("", _TL("NC")), 7)
							}, true, 128);
							this.FillComboBox(cmbParamDomIn2, e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[2]
							{
								new BITMAP8("", _TL("NO")) { IntValue = 0 },
								WithBit(new BITMAP8("", _TL("NC")), 6)
							}, true, 64);
							this.FillCheckBox(chkParamDomU2segueI2, (BITMAP_N)e.DOM_pgm[idxModuloDom_info][0], 5);
							// Here the I2 mode is bit 0 (mask 1), not bit 2 as for type 64. This
							// matches the cmbDomAppComando2 setup for type 68 in the first part.
							this.FillComboBox(cmbParamDomModI2, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[]
																								{
																									new BITMAP8("", _TL("Pulsante")) { IntValue = 0 },
																									WithBit(new BITMAP8("", _TL("Interruttore")), 0)
																								}, true, 1);
							this.FillCheckBox(chkParamDomStatoRipristino, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1], 7, true);
						}
						else if (idxModuloDom == 66)
						{
							// Type 66 layout. Field 0: bit 7 is the persiane/veneziane choice, bit
							// 6 is corrente continua, bit 5 is 50/60 Hz and bits 0 to 4 are the
							// movement time. Field 1: bit 7 is the angle source, bit 6 is
							// ripetitore and bits 0 to 5 are the offset. Field 2 holds the lift
							// level.
							this.FillComboBox(cmbParamDomModoTap, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[]
																								{
																									new BITMAP8("", _TL("Persiane")) { IntValue = 0 },
																									WithBit(new BITMAP8("", _TL("Veneziane")), 7)
																								}, true, 128);
							this.FillCheckBox(chkParamDomCorrenteContinua, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][0], 6);
							this.FillCheckBox(chkParamDom5060Hz, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][0], 5);
							// Thirty-two time steps, labelled 0.1·j seconds and built from the
							// signed number j - 32. So j = 0 is "0 sec" from -32, and j = 31 is
							// "3.1 sec" from -1. Mask 31 is the low five bits of field 0.
							BITMAP8[] rangeTempo = new BITMAP8[32];
							for (int j = 0; j < 32; j++)
							{
								string strTmp = (0.1*j).ToString() + " sec";
								rangeTempo[j] = new BITMAP8("", strTmp);
								rangeTempo[j].FromSignedInt((int) (-32 + j));
							}
							this.FillComboBox(cmbParamDomTempoMov, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][0], rangeTempo, true, 31);
							// The angle-source combo uses bit 7 of field 1. Value 0 stands for the
							// first text and 128 for the second.
							FillComboBox(cmbParamDomAngoloVen, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1], new BITMAP8[]
																								{
																									new BITMAP8("", _TL("da remoto o pulsante o fine corsa")) { IntValue = 0 },
																									WithBit(new BITMAP8("", _TL("solo da remoto")), 7)
																								}, true, 128);
							
							this.FillCheckBox(chkParamDomRipetitore, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1], 6);
							BITMAP8[] rangeAngolo = new BITMAP8[63];
							for (int j = 0; j < 63; j++)
							{
								string strTmp = (-3.1 + j*0.1).ToString() + "°";
								rangeAngolo[j] = new BITMAP8("", strTmp);
								rangeAngolo[j].FromSignedInt((int) (-31 + j));
							}
							this.FillComboBox(cmbParamDomOffsetTemp, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1],rangeAngolo, true, 63);
							// Twenty-one lift steps, labelled 5·j percent. Steps 0 to 15 put j in
							// the high nibble: j = 15 is "75%" and stores 240. Steps 16 to 20 add
							// j - 15 to 240: j = 20 is "100%" and stores 245. Step 0 is relabelled
							// with its own text.
							BITMAP8[] rangeAlzata = new BITMAP8[21];

							for (int j = 0; j < 21; j++)
							{
								rangeAlzata[j] = new BITMAP8("", (5*j).ToString() + "%");
								if (j == 0) rangeAlzata[j].Descrizione = _TL("(ultimo a stato/65%)");
								if (j < 16)
									rangeAlzata[j].IntValue = j << 4;
								else
									rangeAlzata[j].IntValue = 240 + (j - 15);
							}
							// Mask 247 (0xF7) covers every value in the list, from 0 to 240 and
							// from 241 to 245.
							this.FillComboBox(cmbParamDomLivelloAlzata, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][2], rangeAlzata, true, 247);
																								
						}
						else if (idxModuloDom == 67)
						{
							// Type 67 layout. Field 0: bit 6 is in 1, bit 5 is 50/60 Hz, bit 4 is
							// in 2, bit 3 is corrente continua and bits 0 and 1 are the input
							// mode. Field 1 matches type 64. Field 2 splits into a high nibble for
							// the dimmer level and a low nibble for the threshold.
							this.FillComboBox(cmbParamDomIn1, e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[2]
							{
								new BITMAP8("", _TL("NO")) { IntValue = 0 },
								WithBit(new BITMAP8("", _TL("NC")), 6)
							}, true, 64);
							this.FillCheckBox(chkParamDom5060Hz, (BITMAP_N)e.DOM_pgm[idxModuloDom_info][0], 5);
							this.FillComboBox(cmbParamDomIn2, e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[2]
							{
								new BITMAP8("", _TL("NO")) { IntValue = 0 },
								WithBit(new BITMAP8("", _TL("NC")), 4)
							}, true, 16);
							this.FillCheckBox(chkParamDomCorrenteContinua, (BITMAP_N)e.DOM_pgm[idxModuloDom_info][0], 3);

							// Four input modes fill the two low bits of field 0, values 0 to 3
							// under mask 3. The mode is not a single flag, so no WithBit is used
							// here.
							this.FillComboBox(cmbParamDomModI, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][0], new BITMAP8[]
																								{
																									new BITMAP8("", _TL("I1 e I2 controllano dimmer")) { IntValue = 0 },
																									new BITMAP8("", _TL("I1 dimmer I2 scenario senza ripristino")) { IntValue = 1 },
																									new BITMAP8("", _TL("I1 a stato I2 scenario senza ripristino")) { IntValue = 2 },
																									new BITMAP8("", _TL("I1 a stato I2 scenario con ripristino")) { IntValue = 3 }
																								}, true, 3);

							FillCheckBox(chkParamDomStatoRipristino, (BITMAP_N)e.DOM_pgm[idxModuloDom_info][1], 7, true);
							this.FillCheckBox(chkParamDomRipetitore, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1], 6);
							BITMAP8[] rangeAngolo = new BITMAP8[63];
							for (int j = 0; j < 63; j++)
							{
								string strTmp = (-3.1 + j*0.1).ToString() + "°";
								rangeAngolo[j] = new BITMAP8("", strTmp);
								rangeAngolo[j].FromSignedInt((int) (-31 + j));
							}
							this.FillComboBox(cmbParamDomOffsetTemp, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][1], rangeAngolo, true, 63);
							// Sixteen dimmer steps: 5·j percent stored as j << 4. For example, j =
							// 3 is "15%" and stores 48. Mask 240 keeps the high nibble, leaving
							// the low nibble for the threshold combo below.
							BITMAP8[] rangeAlzata = new BITMAP8[16];
							for (int j = 0; j < 16; j++)
							{
								rangeAlzata[j] = new BITMAP8("", (5*j).ToString() + "%");
								if (j == 0) rangeAlzata[j].Descrizione = _TL("(ultimo a stato/65%)");
								rangeAlzata[j].IntValue = j << 4;
							}
							this.FillComboBox(cmbParamDomLivDimmer, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][2], rangeAlzata, true, 240);
							BITMAP8[] rangeConsumo = new BITMAP8[16];
							for (int j = 0; j < 16; j++)
							{
								rangeConsumo[j] = new BITMAP8("", (10*j).ToString() + "%");
								if (j == 0) rangeConsumo[j].Descrizione = _TL("Mai");
								rangeConsumo[j].IntValue = j;
							}
							this.FillComboBox(cmbParamDomSogliaConsumo, (BITMAP_N) e.DOM_pgm[idxModuloDom_info][2], rangeConsumo, true, 15);
						}
						else if (idxModuloDom == 69)
						{
							// Type 69 has only the shared field 1 editors (ripetitore and offset)
							// and the shared field 2 editors (50/60 Hz at bit 4 and the threshold
							// in the low nibble). Field 0 is not shown for this type.
							this.FillCheckBox(chkParamDomRipetitore, (BITMAP_N)e.DOM_pgm[idxModuloDom_info][1], 6);
							BITMAP8[] rangeAngolo = new BITMAP8[63];
							for (int j = 0; j < 63; j++)
							{
								string strTmp = (-3.1 + j * 0.1).ToString() + "°";
								rangeAngolo[j] = new BITMAP8("", strTmp);
								rangeAngolo[j].FromSignedInt((int)(-31 + j));
							}
							this.FillComboBox(cmbParamDomOffsetTemp, (BITMAP_N)e.DOM_pgm[idxModuloDom_info][1], rangeAngolo,
												true, 63);
							// Type codes outside 64 to 69 match none of the branches, so every
							// combo and check box keeps whatever it held before.
							this.FillCheckBox(chkParamDom5060Hz, (BITMAP_N)e.DOM_pgm[idxModuloDom_info][2], 4);
							BITMAP8[] rangeConsumo = new BITMAP8[16];
							for (int j = 0; j < 16; j++)
							{
								rangeConsumo[j] = new BITMAP8("", (10 * j).ToString() + "%");
								if (j == 0) rangeConsumo[j].Descrizione = _TL("Mai");
								rangeConsumo[j].IntValue = j;
							}
							this.FillComboBox(cmbParamDomSogliaConsumo, (BITMAP_N)e.DOM_pgm[idxModuloDom_info][2], rangeConsumo, true, 15);
						}
                    }
                    
                }
            }
        }
	}
}
