// Stand-in for the host's Solid, the boxes the stand-in's elements are made of and moved copies.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Solid
    {
        /// <summary>A box: the corner at origin and the three edge vectors from it.</summary>
        internal static Solid Box(XYZ origin, XYZ u, XYZ v, XYZ w)
        {
            PlanarFace Side(XYZ corner, XYZ a, XYZ b, XYZ outward) =>
                new PlanarFace(corner, outward.Normalize(), a.CrossProduct(b).GetLength(), new[]
                {
                    new Edge(Line.CreateBound(corner, corner + a)), new Edge(Line.CreateBound(corner + a, corner + a + b)),
                    new Edge(Line.CreateBound(corner + a + b, corner + b)), new Edge(Line.CreateBound(corner + b, corner)),
                });
            var faces = new List<Face>
            {
                Side(origin, v, w, -u), Side(origin + u, v, w, u),
                Side(origin, u, w, -v), Side(origin + v, u, w, v),
                Side(origin, u, v, -w), Side(origin + w, u, v, w),
            };
            return new Solid(faces, Math.Abs(u.TripleProduct(v, w)));
        }

        internal Solid Transformed(Transform t)
        {
            double det = Math.Abs(t.BasisX.TripleProduct(t.BasisY, t.BasisZ));
            return new Solid(Faces.Select(f => f is PlanarFace p ? p.Transformed(t)
                : new Face(f.Area, f.EdgeLoops.Select(e => new Edge(e.AsCurve().CreateTransformed(t))))), Volume * det);
        }
    }
}
