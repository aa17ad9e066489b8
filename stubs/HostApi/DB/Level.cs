// Stand-in for the host's Level: a named height ("Elevation").
namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        protected Level() { Category = Category.For(BuiltInCategory.OST_Levels); }

        public static Level Create(Document document, double elevation)
        {
            var level = document.AddElement(new Level());
            level.Elevation = elevation;
            return level;
        }

        public double Elevation
        {
            get => LookupParameter("Elevation")?.AsDouble() ?? 0.0;
            set => AddParameter("Elevation", StorageType.Double).Set(value);
        }
    }
}
