using CoreLib.EEProm;

namespace Foggy.EEprom
{
    /// <summary>
    /// The FOGGY image: the fields below end to end in the order they are appended, 129 bytes.
    /// </summary>
    public class FoggyEEprom : CoreLib.EEProm.EEProm
    {
        public const int DIM_PROFILI_TEL = 6;
        public const int SPAZIO_CIFRE_TEL = 8;  // spazio in byte di un numero di telefono (16 cifre)

        public readonly CustomBitmaps.Header header = new CustomBitmaps.Header();
        public readonly BITMAP8 modoErogazione = new BITMAP8("modoErogazione", "");
        public readonly BITMAP8 lingua = new BITMAP8("lingua", "");
        /// <summary>
        /// bit 0 blocca riscaldamento ad impianto spento, bit 2 gestione liquido automatica
        /// </summary>
        public readonly BITMAP8 parametri = new BITMAP8("parametri", "");
        public readonly BITMAP8 limiteSms = new BITMAP8("limiteSms", "");
        /// <summary>
        /// soglia del credito in mezzi euro
        /// </summary>
        public readonly BITMAP8 sogliaCreditoSim = new BITMAP8("sogliaCreditoSim", "");
        /// <summary>
        /// [0] anno a due cifre, [1] mese
        /// </summary>
        public readonly BITMAP8[] dataAvvisoScadSim = BITMAP8.GetBitmap8Array("dataAvvisoScadSim", 2);
        public readonly BITMAP8[] dataAvvScadLiquido = BITMAP8.GetBitmap8Array("dataAvvScadLiquido", 2);
        public readonly BITMAP8[][] num_tel = BITMAP8.GetBitmap8Matrix("num_tel", DIM_PROFILI_TEL, SPAZIO_CIFRE_TEL);
        /// <summary>
        /// per evento, bit i = profilo telefonico i
        /// </summary>
        public readonly CustomBitmaps.Eventi_ntel eventi_ntel = new CustomBitmaps.Eventi_ntel();
        public readonly CustomBitmaps.Tcm tcm = new CustomBitmaps.Tcm();
        public readonly CustomBitmaps.Creditosim creditosim = new CustomBitmaps.Creditosim();

        public FoggyEEprom()
        {
            Append(header);
            Append(modoErogazione, lingua, parametri, limiteSms, sogliaCreditoSim);
            Append(dataAvvisoScadSim);
            Append(dataAvvScadLiquido);
            Append(num_tel);
            Append(eventi_ntel);
            Append(tcm);
            Append(creditosim);
        }
    }
}
