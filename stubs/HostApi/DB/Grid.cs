// Stand-in for the host's Grid.

namespace Autodesk.Revit.DB
{
    public class Grid : Element
    {
        internal Grid() { }
        public Curve Curve => (Location as LocationCurve)?.Curve;

        public static Grid Create(Document document, Line line) => document.AddElement(new Grid { Location = new LocationCurve(line) });
    }
}
