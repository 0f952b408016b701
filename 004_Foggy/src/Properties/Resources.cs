using System.Drawing;

namespace Foggy.Properties
{
    /// <summary>
    /// The library's images; the art did not ship, so each is a blank placeholder of its size.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Telefono_small
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
