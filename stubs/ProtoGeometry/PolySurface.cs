// Stand-in for the visual-programming host's geometry kernel: planar faces joined along their edges.
// Surface queries by parameter answer for the first face.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class PolySurface : Surface
    {
        private readonly List<Surface> m_faces;

        private PolySurface(List<Surface> faces) : base(faces[0].m_outer, faces[0].m_holes) { m_faces = faces; }

        public static PolySurface ByJoinedSurfaces(IEnumerable<Surface> surfaces)
        {
            List<Surface> faces = surfaces.SelectMany(s => s is PolySurface ps ? ps.m_faces : new List<Surface> { s }).ToList();
            if (faces.Count == 0) throw new ArgumentException("There are no surfaces to join.");
            return new PolySurface(faces);
        }

        public override Geometry[] Explode() => m_faces.ToArray();
        public override double Area => m_faces.Sum(f => f.Area);
        public override Curve[] PerimeterCurves() => UnconnectedBoundaries().SelectMany(pc => pc.Curves()).ToArray();

        /// <summary>The loops of edges that belong to one face only.</summary>
        public PolyCurve[] UnconnectedBoundaries()
        {
            List<Curve> edges = m_faces.SelectMany(f => f.PerimeterCurves()).ToList();
            List<Curve> free = edges.Where(e => !edges.Any(o => o != e && SameEdge(e, o))).ToList();
            var loops = new List<PolyCurve>();
            while (free.Count > 0)
            {
                var chain = new List<Curve> { free[0] };
                free.RemoveAt(0);
                while (!chain[0].StartPoint.IsAlmostEqualTo(chain[chain.Count - 1].EndPoint))
                {
                    Point end = chain[chain.Count - 1].EndPoint;
                    int i = free.FindIndex(c => c.StartPoint.IsAlmostEqualTo(end) || c.EndPoint.IsAlmostEqualTo(end));
                    if (i < 0) break;
                    chain.Add(free[i].StartPoint.IsAlmostEqualTo(end) ? free[i] : free[i].Reverse());
                    free.RemoveAt(i);
                }
                loops.Add(new PolyCurve(chain));
            }
            return loops.ToArray();
        }

        private static bool SameEdge(Curve a, Curve b) =>
            a.PointAtParameter(0.5).IsAlmostEqualTo(b.PointAtParameter(0.5)) &&
            (a.StartPoint.IsAlmostEqualTo(b.StartPoint) && a.EndPoint.IsAlmostEqualTo(b.EndPoint) ||
             a.StartPoint.IsAlmostEqualTo(b.EndPoint) && a.EndPoint.IsAlmostEqualTo(b.StartPoint));

        public override Vertex[] Vertices
        {
            get
            {
                var ps = new List<Point>();
                foreach (Point p in m_faces.SelectMany(f => f.Vertices).Select(v => v.PointGeometry))
                    if (!ps.Any(q => q.IsAlmostEqualTo(p))) ps.Add(p);
                return ps.Select(p => new Vertex(p)).ToArray();
            }
        }

        public override Point ClosestPointTo(Point point) => m_faces.Select(f => f.ClosestPointTo(point)).OrderBy(p => p.DistanceTo(point)).First();

        internal override Geometry Map(Affine t) => new PolySurface(m_faces.Select(f => (Surface)f.Map(t)).ToList());

        internal override IEnumerable<Point> Samples() => m_faces.SelectMany(f => f.Samples());

        public override string ToString() => FormattableString.Invariant($"PolySurface(Faces = {m_faces.Count}, Area = {Area:0.000})");
    }
}
