// Stand-in for the host's Level: the levels nearest to a height.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Level
    {
        /// <summary>The highest level at or below the height, else the lowest level; null without levels.</summary>
        internal static Level AtOrBelow(Document document, double z)
        {
            var levels = new FilteredElementCollector(document).OfClass(typeof(Level)).Cast<Level>().OrderBy(l => l.Elevation).ToList();
            return levels.LastOrDefault(l => l.Elevation <= z + 1e-9) ?? levels.FirstOrDefault();
        }

        /// <summary>The level nearest to the height; null without levels.</summary>
        internal static Level Nearest(Document document, double z) =>
            new FilteredElementCollector(document).OfClass(typeof(Level)).Cast<Level>().OrderBy(l => System.Math.Abs(l.Elevation - z)).FirstOrDefault();
    }
}
