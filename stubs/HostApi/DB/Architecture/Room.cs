// Stand-in for the host's Room.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Architecture
{
    public class Room : SpatialElement
    {
        internal Room() { }
        public double Area => LookupParameter("Area")?.AsDouble() ?? 0;
        public string Number => LookupParameter("Number")?.AsString() ?? "";
    }
}
