/*
 * Each property builds a new, empty 200 by 150 bitmap on every read, so no two callers share an
 * image.
 */
using System.Drawing;

namespace Autodesk.Precast.UI.Resources
{
    /// <summary>The pictures of the reinforcement dialogs (blank placeholders of the pictures' size).</summary>
    internal static class ResGui
    {
        static Bitmap Blank()
        {
            // Nothing is cached, and each caller holds the only reference to the bitmap it gets.
            return new Bitmap(200, 150);
        }

        internal static Bitmap Lintel => Blank();
        internal static Bitmap LintelStirrups => Blank();
        internal static Bitmap LintelBarBottom => Blank();
        internal static Bitmap LintelBarTop => Blank();
        internal static Bitmap LintelDistance => Blank();
        internal static Bitmap PerimeterBarOpening => Blank();
        internal static Bitmap PerimeterBarOpeningSlanted => Blank();
    }
}
