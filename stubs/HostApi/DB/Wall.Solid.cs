// Stand-in for the host's Wall, its solid: the box of its location line, width and height
// ("Unconnected Height").
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Wall
    {
        internal const double DefaultHeight = 10.0;

        internal double Height => LookupParameter("Unconnected Height")?.AsDouble() ?? DefaultHeight;

        internal override IEnumerable<Solid> GetSolids()
        {
            if (!(Location is LocationCurve lc) || Width <= 0)
                yield break;
            XYZ start = lc.Curve.GetEndPoint(0), along = lc.Curve.GetEndPoint(1) - start;
            XYZ across = XYZ.BasisZ.CrossProduct(along).Normalize() * Width;
            yield return Solid.Box(start - across / 2, along, across, XYZ.BasisZ * Height);
        }

        public override BoundingBoxXYZ get_BoundingBox(View view) => SolidBox.Of(this) ?? base.get_BoundingBox(view);
    }
}
