using System;
using System.Collections.Generic;
using CoreLib.EEProm;

namespace Bik3.EEprom
{
    /// <summary>
    /// EEPROM 2.0: 2048 bytes of home-automation data (DOM) in front of the whole V1 image, so
    /// every V1 field sits 2048 bytes higher.
    /// 0x000 versione_eep_v2, DOM_banchi, stanze_zt_xref, gest_carichi, filler; 0x040
    /// zone_cronoterm; 0x100 DOM_pgm; 0x280 DOM_ingr; 0x400 DOM_stanze; 0x500 DOM_stanze_str;
    /// 0x600 slots (the rule heap) up to 0x7FF.
    /// </summary>
    public class Bik3EEpromV2 : Bik3EEprom
    {
        public const int MAX_BANCHI_DOM = 4;
        /// <summary>
        /// Last module index of a bank: a bank has PARZ_BANCO_DOM + 1 = 32 modules.
        /// </summary>
        public const int PARZ_BANCO_DOM = 31;
        private const int MAX_MODULI_DOM = MAX_BANCHI_DOM * (PARZ_BANCO_DOM + 1);
        public const int MAX_STANZE = 16;
        private const int DIM_SLOTS = 128;
        private const int NUM_BLOCCHI_REGOLE = 32;

        /// <summary>
        /// One thermostat zone as new: eco 16,0°, normal 20,0°, comfort 21,5° (whole degrees in
        /// the low byte, half degree in the high one), every hour ECO, no reading or heat pump.
        /// </summary>
        public static readonly byte[] default_v2_crono = CronotermDefault();

        private static byte[] CronotermDefault()
        {
            byte[] ret = new byte[64];
            ret[0] = 16; ret[2] = 20; ret[4] = 21; ret[5] = 5;
            for (int i = 6; i < 6 + 7 * 6; i++)
                ret[i] = 0x55;
            return ret;
        }

        public readonly CustomBitmaps.Versione_eep versione_eep_v2 = new CustomBitmaps.Versione_eep("v2");
        /// <summary>
        /// 1-based satellite number of each bank, 0 when the bank is not used.
        /// </summary>
        public readonly BITMAP8[] DOM_banchi = BITMAP8.GetBitmap8Array("DOM_banchi", MAX_BANCHI_DOM);
        /// <summary>
        /// Thermostat zone code linked to each room, 0 when none.
        /// </summary>
        public readonly BITMAP8[] stanze_zt_xref = BITMAP8.GetBitmap8Array("stanze_zt_xref", MAX_STANZE);
        public readonly CustomBitmaps.GestCarichi gest_carichi = new CustomBitmaps.GestCarichi();
        public readonly BITMAP8[] filler_v2 = BITMAP8.GetBitmap8Array("filler_v2", 8);
        public readonly CustomBitmaps.ZoneCronoterm[] zone_cronoterm = new CustomBitmaps.ZoneCronoterm[3];
        /// <summary>
        /// Three parameter bytes per DOM module, indexed by getDomOcIndex.
        /// </summary>
        public readonly BITMAP8[][] DOM_pgm = BITMAP8.GetBitmap8Matrix("DOM_pgm", MAX_MODULI_DOM, 3);
        /// <summary>
        /// Per DOM module: IN2 number, IN3 number, IN2/IN3 types (bits 0-1 and 2-3).
        /// </summary>
        public readonly BITMAP8[][] DOM_ingr = BITMAP8.GetBitmap8Matrix("DOM_ingr", MAX_MODULI_DOM, 3);
        /// <summary>
        /// Outputs of each room: output n is bit n % 8 of byte n / 8.
        /// </summary>
        public readonly BITMAP8[][] DOM_stanze = BITMAP8.GetBitmap8Matrix("DOM_stanze", MAX_STANZE, 16);
        public readonly BITMAP8[][] DOM_stanze_str = BITMAP8.GetBitmap8Matrix("DOM_stanze_str", MAX_STANZE, 16);
        /// <summary>
        /// The 32 rule blocks one after the other, each closed by a slot with sel 0.
        /// </summary>
        public readonly CustomBitmaps.BslotsHeap[] slots = new CustomBitmaps.BslotsHeap[DIM_SLOTS];

        public class _InternalDomSlotObj
        {
            public int obj;
            public int sel;
            public int oplogic;
        }

        /// <summary>
        /// The rule blocks as the editor changes them; SaveInternalBSlotList writes them to slots.
        /// </summary>
        public List<List<_InternalDomSlotObj>> _internaBSlotList;
        public bool domRulesNeedSave = false;

        public Bik3EEpromV2(int idCentrale)
            : base(idCentrale)
        {
        }

        protected override void InitBitmapList()
        {
            Append(versione_eep_v2);
            Append(DOM_banchi);
            Append(stanze_zt_xref);
            Append(gest_carichi);
            Append(filler_v2);
            for (int i = 0; i < zone_cronoterm.Length; i++)
                zone_cronoterm[i] = new CustomBitmaps.ZoneCronoterm(i);
            Append(zone_cronoterm);
            Append(DOM_pgm);
            Append(DOM_ingr);
            Append(DOM_stanze);
            Append(DOM_stanze_str);
            for (int i = 0; i < slots.Length; i++)
                slots[i] = new CustomBitmaps.BslotsHeap(i);
            Append(slots);
            base.InitBitmapList();
        }

        #region DOM
        /// <summary>
        /// Module index (bank * 32 + module) of a physical output address, -1 when the address is
        /// not a DOM module. DOM modules follow the DIM_OC_F ordinary outputs.
        /// </summary>
        private static int IndiceModulo(int ocFisico)
        {
            int i = ocFisico - DIM_OC_F;
            return (i >= 0 && i < MAX_MODULI_DOM) ? i : -1;
        }

        public int getOcFisicoFromBancoModIndex(int banco, int modulo)
        {
            return DIM_OC_F + banco * (PARZ_BANCO_DOM + 1) + modulo;
        }

        public int getBancoIndexFromOcFisico(int ocFisico)
        {
            int i = IndiceModulo(ocFisico);
            return i < 0 ? -1 : i / (PARZ_BANCO_DOM + 1);
        }

        public int getModuloIndexFromOcFisico(int ocFisico)
        {
            int i = IndiceModulo(ocFisico);
            return i < 0 ? -1 : i % (PARZ_BANCO_DOM + 1);
        }

        /// <summary>
        /// Index into DOM_pgm/DOM_ingr of output noc, -1 when it is not a DOM module.
        /// </summary>
        public int getDomOcIndex(int noc)
        {
            if (noc < 0 || noc >= oc.Length)
                return -1;
            return IndiceModulo(oc[noc].oc_fisico.IntValue);
        }

        public int[] getDomOcIndexArray()
        {
            List<int> ret = new List<int>();
            for (int i = 0; i < Math.Min(MAX_OC, oc.Length); i++)
                if (getDomOcIndex(i) >= 0)
                    ret.Add(i);
            return ret.ToArray();
        }

        /// <summary>
        /// The output on module modulo of bank banco (1-based), -1 when none.
        /// </summary>
        public int getDomOcByBancoModulo(int banco, int modulo)
        {
            int f = getOcFisicoFromBancoModIndex(banco - 1, modulo);
            foreach (int i in getDomOcIndexArray())
                if (oc[i].oc_fisico.IntValue == f)
                    return i;
            return -1;
        }

        /// <summary>
        /// Bank linked to satellite nSat (1-based), -1 when none.
        /// </summary>
        public int GetBancoIdFromSat(int nSat)
        {
            for (int i = 0; i < DOM_banchi.Length; i++)
                if (nSat > 0 && DOM_banchi[i].IntValue == nSat)
                    return i;
            return -1;
        }

        public int getSatNumFromBanco(int banco)
        {
            return DOM_banchi[banco].IntValue;
        }

        public bool IsBancoEnabled(int banco)
        {
            return DOM_banchi[banco].IntValue != 0;
        }

        /// <summary>
        /// Where the DOM module types start in the sensor data (GetDatiSensoriAsArray).
        /// </summary>
        public int GetDomStartIndex()
        {
            return 0x600;
        }

        public String GetNomeDom(int noc)
        {
            int f = noc >= 0 && noc < oc.Length ? oc[noc].oc_fisico.IntValue : -1;
            if (getBancoIndexFromOcFisico(f) < 0)
                return GetNomeOc(noc);
            return GetNomeOc(noc) + " (" + _TL("Banco") + " " + (getBancoIndexFromOcFisico(f) + 1) + " " + _TL("Modulo") + " " + (getModuloIndexFromOcFisico(f) + 1) + ")";
        }

        public String GetNomeStanza(int ns)
        {
            if (ns < 0 || ns >= DOM_stanze_str.Length)
                return "";
            String sz = BITMAP8.GetAsciiString(DOM_stanze_str[ns]).Trim();
            if (sz != "")
                return "[ST." + (ns + 1).ToString() + "] " + sz;
            return _TL("Stanza") + " " + (ns + 1).ToString("00");
        }
        #endregion

        #region Regole
        public String getDomOpLogicString(int code)
        {
            foreach (BITMAP8 b in slots[0].FLAG_SLOT_OPLOGIC)
                if (b.IntValue == code)
                    return _TL(b.Nome);
            return "";
        }

        public int getDomOpLogicCode(String s)
        {
            foreach (BITMAP8 b in slots[0].FLAG_SLOT_OPLOGIC)
                if (_TL(b.Nome) == s)
                    return b.IntValue;
            return 0;
        }

        public String getDomSelString(int code)
        {
            foreach (BITMAP8 b in slots[0].FLAG_SLOT_SEL)
                if (b.IntValue == code)
                    return b.Descrizione;
            return "";
        }

        public int getDomSelCode(String s)
        {
            foreach (BITMAP8 b in slots[0].FLAG_SLOT_SEL)
                if (b.Descrizione == s)
                    return b.IntValue;
            return 0;
        }

        public void LoadInternalBSlotList()
        {
            _internaBSlotList = new List<List<_InternalDomSlotObj>>();
            for (int i = 0; i < NUM_BLOCCHI_REGOLE; i++)
                _internaBSlotList.Add(new List<_InternalDomSlotObj>());
            int blocco = 0;
            foreach (CustomBitmaps.BslotsHeap s in slots)
            {
                if (s.sel.IntValue == 0)
                {
                    if (++blocco == NUM_BLOCCHI_REGOLE)
                        break;
                    continue;
                }
                _internaBSlotList[blocco].Add(new _InternalDomSlotObj() { obj = s.obj.IntValue, sel = s.sel.IntValue, oplogic = s.oplogic.IntValue });
            }
            domRulesNeedSave = false;
        }

        /// <summary>
        /// Writes the blocks back to slots; rules without a sel are left out, and rules past the
        /// end of the heap are lost.
        /// </summary>
        public void SaveInternalBSlotList()
        {
            foreach (CustomBitmaps.BslotsHeap s in slots)
            {
                s.oplogic.SetZERO();
                s.sel.SetZERO();
                s.obj.SetZERO();
            }
            int n = 0;
            foreach (List<_InternalDomSlotObj> blocco in _internaBSlotList)
            {
                foreach (_InternalDomSlotObj r in blocco)
                {
                    if (r.sel == 0 || n >= slots.Length - 1)
                        continue;
                    slots[n].oplogic.IntValue = r.oplogic;
                    slots[n].sel.IntValue = r.sel;
                    slots[n].obj.IntValue = r.obj;
                    n++;
                }
                n++;
            }
            domRulesNeedSave = false;
        }
        #endregion
    }
}
