// Stand-in for the host's Solid: a closed body kept as its edges and faces with its volume and
// surface area. The stand-in's elements make box solids.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Solid : GeometryObject
    {
        internal Solid(IList<Edge> edges, IList<Face> faces, double volume)
        {
            Edges = new EdgeArray(edges);
            Faces = new FaceArray(faces);
            Volume = volume;
        }

        public EdgeArray Edges { get; }
        public FaceArray Faces { get; }
        public double Volume { get; }
        public double SurfaceArea => Faces.Cast<Face>().Sum(f => f.Area);

        /// <summary>A box: the corner at origin and the three edge vectors from it.</summary>
        internal static Solid Box(XYZ origin, XYZ u, XYZ v, XYZ w)
        {
            XYZ P(int a, int b, int c) => origin + u * a + v * b + w * c;
            var edges = new List<Edge>();
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 2; j++)
                {
                    edges.Add(new Edge(Line.CreateBound(P(0, i, j), P(1, i, j))));
                    edges.Add(new Edge(Line.CreateBound(P(i, 0, j), P(i, 1, j))));
                    edges.Add(new Edge(Line.CreateBound(P(i, j, 0), P(i, j, 1))));
                }
            var faces = new List<Face>
            {
                new PlanarFace(origin, -u.Normalize(), v.GetLength() * w.GetLength()),
                new PlanarFace(origin + u, u.Normalize(), v.GetLength() * w.GetLength()),
                new PlanarFace(origin, -v.Normalize(), u.GetLength() * w.GetLength()),
                new PlanarFace(origin + v, v.Normalize(), u.GetLength() * w.GetLength()),
                new PlanarFace(origin, -w.Normalize(), u.GetLength() * v.GetLength()),
                new PlanarFace(origin + w, w.Normalize(), u.GetLength() * v.GetLength()),
            };
            return new Solid(edges, faces, Math.Abs(u.TripleProduct(v, w)));
        }

        internal Solid Transformed(Transform t)
        {
            double det = Math.Abs(t.BasisX.TripleProduct(t.BasisY, t.BasisZ));
            return new Solid(Edges.Cast<Edge>().Select(e => new Edge(e.AsCurve().CreateTransformed(t))).ToList(),
                Faces.Cast<Face>().Select(f => f.Transformed(t)).ToList(), Volume * det);
        }
    }
}
