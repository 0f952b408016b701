using System.Drawing;

namespace Pelvaren.Properties
{
    /// <summary>
    /// The images of the editor's DOM module page; the art did not ship, so each is a blank
    /// placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap img_dom_rele1 { get { return new Bitmap(64, 64); } }
        internal static Bitmap img_dom_rele2 { get { return new Bitmap(64, 64); } }
        internal static Bitmap img_dom_dimmer { get { return new Bitmap(64, 64); } }
        internal static Bitmap img_dom_tapp { get { return new Bitmap(64, 64); } }
    }
}
