// Stand-in for the host's FamilyInstance, its size: "Width" wide along its hand orientation and
// "Height" high (its own parameters or its type's), and as deep as its host wall (else "Depth"),
// centred on its point across and along, standing on it.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance
    {
        private double Size(string name) =>
            LookupParameter(name)?.AsDouble() ?? Symbol?.LookupParameter(name)?.AsDouble() ?? 0.0;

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
