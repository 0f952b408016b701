using System.Windows.Forms;
using Xgsm;

namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl, Xgsm.PreShowMethod
    {
        /// <summary>
        /// Static, so set once from FORCE_BELGIO_MODE and shared by every instance; the chosen
        /// view mode carries over when a new panel is created.
        /// </summary>
        private static bool ModeViewSimply = Bik3.Bik3Class.FORCE_BELGIO_MODE;

    }
}
