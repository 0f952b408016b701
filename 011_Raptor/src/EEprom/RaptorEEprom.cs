using System.Collections.Generic;
using Bik3.EEprom;
using CoreLib.EEProm;

namespace Raptor.EEprom
{
    /// <summary>
    /// The Raptor image (and the Esprit's, 156-157): the Capture layout of Bik3 (128 zones and
    /// outputs) followed by the wireless repeaters of the sensors and sirens and the sirens'
    /// sectors. One layout serves both EEPROM versions.
    /// </summary>
    public class RaptorEEprom : CaptureEEprom
    {
        public const int DIM_SENSORI_RADIO = 128;
        public const int DIM_SIRENE_RADIO = 16;
        /// <summary>
        /// The panel keeps the model of each wireless sensor, then of each wireless siren, here,
        /// outside the image.
        /// </summary>
        public const int INDIRIZZO_DATI_SENSORI = 0x20000;

        public readonly BITMAP8[] rip_sensoriR = BITMAP8.GetBitmap8Array("rip_sensoriR", DIM_SENSORI_RADIO);
        public readonly BITMAP8[] rip_sirR = BITMAP8.GetBitmap8Array("rip_sirR", DIM_SIR_WL);
        public readonly BITMAP8[] sirwl_settori = BITMAP8.GetBitmap8Array("sirwl_settori", DIM_SIR_WL);

        public RaptorEEprom(int idCentrale)
            : base(Dimensioni(idCentrale))
        {
        }

        /// <summary>
        /// Sets Bik3's static sizes before its fields are built: 128 zones and outputs, 125 zones
        /// in use (64 on the Esprit), 8 sectors, 5 satellites.
        /// </summary>
        private static int Dimensioni(int idCentrale)
        {
            DIM_ZONE = 128;
            DIM_BITMAP_ZONE = DIM_ZONE / 8;
            DIM_OC = DIM_ZONE;
            DIM_BITMAP_OC = DIM_OC / 8;
            MAX_ZONE = idCentrale == 156 || idCentrale == 157 ? 64 : 125;
            MAX_OC = MAX_ZONE;
            MAX_SETTORI = 8;
            MAX_SATELLITI = 5;
            MAX_OC_F = (4 + MAX_SATELLITI) * 8;
            return idCentrale;
        }

        protected override void InitBitmapList()
        {
            base.InitBitmapList();
            Append(rip_sensoriR);
            Append(rip_sirR);
            Append(sirwl_settori);
        }

        /// <summary>
        /// One zeroed frame: a byte per wireless sensor, then one per wireless siren (at 128 + n).
        /// </summary>
        public override void InitDatiSensori()
        {
            if (GetDatiSensori().Count == 0)
                SetDatiSensori(new Dictionary<int, byte[]> { { INDIRIZZO_DATI_SENSORI, new byte[DIM_SENSORI_RADIO + DIM_SIRENE_RADIO] } });
        }

        public override Dictionary<int, byte[]> DecodeDatiSensoriFromByteArray(byte[] data)
        {
            Dictionary<int, byte[]> ret = new Dictionary<int, byte[]>();
            if (data.Length > 0)
                ret.Add(INDIRIZZO_DATI_SENSORI, data);
            return ret;
        }
    }
}
