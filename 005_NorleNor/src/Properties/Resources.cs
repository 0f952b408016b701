using System.Drawing;

namespace NorleNor.Properties
{
    /// <summary>
    /// The library's images; the art did not ship, so each is a blank placeholder of its size.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap cache
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap kgpg_edit
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap folder_new
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap configure
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
