// Stand-in for the host's Level.

namespace Autodesk.Revit.DB
{
    public partial class Level : Element
    {
        internal Level() { Category = Category.For(BuiltInCategory.OST_Levels); }

        public double Elevation
        {
            get => LookupParameter("Elevation")?.AsDouble() ?? 0;
            set => AddParameter("Elevation", StorageType.Double).Set(value);
        }

        /// <summary>
        /// In the host, this is measured from the project base point, so it can differ from
        /// Elevation. Here it always equals Elevation.
        /// </summary>
        public double ProjectElevation => Elevation;

        public static Level Create(Document document, double elevation)
        {
            var level = document.AddElement(new Level());
            level.LoadName("Level " + level.Id);
            level.Elevation = elevation;
            return level;
        }
    }
}
