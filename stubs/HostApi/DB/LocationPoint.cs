// Stand-in for the host's LocationPoint: an element placed at one point.
namespace Autodesk.Revit.DB
{
    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point) { Point = point; }
        public XYZ Point { get; set; }
        public double Rotation { get; set; }
        internal override bool MoveBy(XYZ translation) { Point = Point + translation; return true; }
    }
}
