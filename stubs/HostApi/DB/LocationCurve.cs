// Stand-in for the host's LocationCurve: an element placed along a curve.
namespace Autodesk.Revit.DB
{
    public class LocationCurve : Location
    {
        public LocationCurve(Curve curve) { Curve = curve; }
        public Curve Curve { get; set; }
        internal override bool MoveBy(XYZ translation) { Curve = Curve.CreateTransformed(Transform.CreateTranslation(translation)); return true; }
    }
}
