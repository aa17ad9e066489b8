// Stand-in for the host's Level: a named height in the model.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        private double m_elevation;

        private Level() { }

        public static Level Create(Document document, double elevation)
        {
            var level = new Level { m_elevation = elevation };
            level.LoadName("Level " + (new FilteredElementCollector(document).OfClass(typeof(Level)).GetElementCount() + 1));
            return document.AddElement(level, Category.For(BuiltInCategory.OST_Levels));
        }

        public double Elevation
        {
            get => m_elevation;
            set { Document?.CheckModifiable(); m_elevation = value; Document?.MarkModified(Id); }
        }

        public double ProjectElevation => m_elevation;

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
