/*
 * Contract for wizard step controls: receive WixardMain plus shared values, confirm Next/Prev
 * moves.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard
{
    public interface IWixardCtrl
    {
        void SetParams(WixardMain frmwixMain, Dictionary<WixardMain.ValuesKey, string> ht_value);
        bool OnNext();
        bool OnPrev();
    }
}
