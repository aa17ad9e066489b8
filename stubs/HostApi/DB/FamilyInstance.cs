// Stand-in for the host's FamilyInstance: an instance of a family type at a point, optionally
// in a host (its "Host" parameter). It is "Width" wide and "Height" high (its own parameters or
// its type's), and as deep as its host wall (else "Depth"); it faces along its host wall.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FamilyInstance : Element
    {
        protected FamilyInstance() { }

        public Element Host => Document?.GetElement(LookupParameter("Host")?.AsElementId() ?? ElementId.InvalidElementId);

        public FamilySymbol Symbol => Document?.GetElement(GetTypeId()) as FamilySymbol;

        private double Size(string name) =>
            LookupParameter(name)?.AsDouble() ?? Symbol?.LookupParameter(name)?.AsDouble() ?? 0.0;

        public Transform GetTransform()
        {
            XYZ origin = (Location as LocationPoint)?.Point ?? XYZ.Zero;
            XYZ x = XYZ.BasisX;
            if (Host is Wall wall && wall.Location is LocationCurve lc)
                x = (lc.Curve.GetEndPoint(1) - lc.Curve.GetEndPoint(0)).Normalize();
            var t = Transform.CreateTranslation(origin);
            t.BasisX = x;
            t.BasisY = XYZ.BasisZ.CrossProduct(x);
            t.BasisZ = XYZ.BasisZ;
            return t;
        }

        public override BoundingBoxXYZ get_BoundingBox(View view)
        {
            if (!(Location is LocationPoint))
                return base.get_BoundingBox(view);
            double w = Size("Width"), h = Size("Height"), d = Host is Wall wall ? wall.Width : Size("Depth");
            Transform t = GetTransform();
            var corners = new[] { -w / 2, w / 2 }.SelectMany(x => new[] { -d / 2, d / 2 }
                .SelectMany(y => new[] { 0.0, h }.Select(z => t.OfPoint(new XYZ(x, y, z))))).ToList();
            return new BoundingBoxXYZ
            {
                Min = new XYZ(corners.Min(p => p.X), corners.Min(p => p.Y), corners.Min(p => p.Z)),
                Max = new XYZ(corners.Max(p => p.X), corners.Max(p => p.Y), corners.Max(p => p.Z)),
            };
        }
    }
}
