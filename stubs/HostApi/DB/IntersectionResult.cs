// Stand-in for the host's IntersectionResult: a point found on a curve.
namespace Autodesk.Revit.DB
{
    public partial class IntersectionResult : APIObject
    {
        public IntersectionResult() { }
        internal IntersectionResult(XYZ point, double parameter, double distance) { XYZPoint = point; Parameter = parameter; Distance = distance; }
        public XYZ XYZPoint { get; set; }
        public double Parameter { get; set; }
        public double Distance { get; set; }
    }
}
