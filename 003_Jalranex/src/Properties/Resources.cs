/*
 * Typed access to images in the embedded resource set Jalranex.Properties.Resources. Each property
 * looks up its name on every read and casts the result to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace Jalranex.Properties
{
    /// <summary>
    /// Images of Resources.resx (blank placeholders for the missing art).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's name, or the lookups throw.
        /// </summary>
        static readonly ResourceManager rm = new ResourceManager("Jalranex.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap clock { get { return (Bitmap)rm.GetObject("clock"); } }
        internal static Bitmap revert { get { return (Bitmap)rm.GetObject("revert"); } }
        internal static Bitmap Telefono_small { get { return (Bitmap)rm.GetObject("Telefono_small"); } }
        internal static Bitmap Xtream_128 { get { return (Bitmap)rm.GetObject("Xtream_128"); } }
        internal static Bitmap sfondo_nero { get { return (Bitmap)rm.GetObject("sfondo_nero"); } }
    }
}
