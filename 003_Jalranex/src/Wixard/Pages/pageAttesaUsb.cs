/*
 * Waits for a USB connection and moves the wizard on by itself once one is found. SetParams
 * enables Back and disables Next, while the timer, started by the designer, polls every second.
 * After more than ten ticks Next is enabled so the user can go on by hand. OnNext and OnPrev stop
 * the timer before leaving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalranex.Wixard;

namespace Jalranex.Wixard.Pages
{
   public partial class pageAttesaUsb : UserControl, IWixardCtrl
   {
      WixardMain frmWix;
      Dictionary<WixardMain.ValuesKey, String> ht_value;
      private string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

      /// <summary>
      /// Counts timer ticks, so roughly the seconds spent waiting.
      /// </summary>
      int n_secondi_attesa = 0;

      public pageAttesaUsb()
      {
         InitializeComponent();
      }

      #region IWIXARD IMPLEMENTATION
      public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, String> ht_value)
      {
         this.frmWix = frmWix ;
         this.ht_value = ht_value ;

         frmWix.SetPrevButtonStatus(true);
         frmWix.SetNextButtonStatus(false);

      }
      public bool OnNext()
      {
         tmr_chk.Stop();
         return true;
      }
      public bool OnPrev()
      {
         tmr_chk.Stop();
         return true;
      }

      #endregion


      private void tmr_chk_Tick(object sender, EventArgs e)
      {
         // The timer stays stopped while this tick runs and is restarted only when no connection
         // was found.
         tmr_chk.Stop();
         n_secondi_attesa++;
         // The eleventh tick is the first to pass this test.
         if (n_secondi_attesa > 10)
         {
            frmWix.SetNextButtonStatus(true);
            pctWait.Hide();
         }

         if (frmWix.GetUsbConnection() != null)
         {
            tmr_chk.Stop();
            frmWix.LoadPage(frmWix.GetNextPrevPage(true));
         }
         else
            tmr_chk.Start();
      }
   }
}
