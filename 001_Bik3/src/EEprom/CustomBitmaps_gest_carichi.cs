/*
 * Adds the GestCarichi record to CustomBitmaps: a 16-bit potenza_lim followed by two byte arrays
 * of DIM_CARICHI_LISTA_OC entries, registered in that order.
 */
using CoreLib.EEProm;

namespace Bik3.EEprom
    {
    partial class CustomBitmaps
        {
        #region Gestione Carichi
            public class GestCarichi : GenericStruct
            {
            public const int DIM_CARICHI_LISTA_OC = 16;

            /// <summary>
            /// Built with an empty first argument and the name as the second, unlike the
            /// one-argument BITMAP16 constructors used for the other records.
            /// </summary>
            public readonly BITMAP16 potenza_lim;
            public readonly BITMAP8[] lista_oc;
            public readonly BITMAP8[] tm_riaggancio;
            
            public GestCarichi()
                {
                //
                potenza_lim = new BITMAP16("", "gest_carichi.potenza_lim");
                lista_oc = BITMAP8.GetBitmap8Array("gest_carichi.lista_oc", DIM_CARICHI_LISTA_OC);
                tm_riaggancio = BITMAP8.GetBitmap8Array("gest_carichi.tm_riaggancio", DIM_CARICHI_LISTA_OC);
                //
                Add(potenza_lim);
                Add(lista_oc);
                Add(tm_riaggancio);
                }
            }//GestioneCarichi
        #endregion Gestione Carichi
        }
    }
