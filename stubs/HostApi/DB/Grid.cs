// Stand-in for the host's Grid: a named grid line.
namespace Autodesk.Revit.DB
{
    public class Grid : Element
    {
        private Grid() { }

        public static Grid Create(Document document, Line line)
        {
            var grid = new Grid { Curve = line };
            grid.LoadName((new FilteredElementCollector(document).OfClass(typeof(Grid)).GetElementCount() + 1).ToString());
            return document.AddElement(grid);
        }

        public Curve Curve { get; private set; }
    }
}
