// Stand-in for the host's PlanarFace: a flat face given by a point on it, its outward normal,
// its area and its edges.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class PlanarFace : Face
    {
        internal PlanarFace(XYZ origin, XYZ normal, double area, IEnumerable<Edge> edges) : base(area, edges)
        {
            Origin = origin;
            FaceNormal = normal;
        }

        public XYZ Origin { get; }
        public XYZ FaceNormal { get; }

        internal PlanarFace Transformed(Transform t) =>
            new PlanarFace(t.OfPoint(Origin), t.OfVector(FaceNormal).Normalize(), Area, EdgeLoops.Select(e => new Edge(e.AsCurve().CreateTransformed(t))));
    }
}
