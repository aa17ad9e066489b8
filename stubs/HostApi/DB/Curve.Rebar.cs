// Stand-in for the host's Curve: reversing, intersecting and moving in place, as the rebar
// detailing asks of a curve.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public abstract partial class Curve
    {
        /// <summary>
        /// Only lines and arcs can be reversed here, and any other curve throws; the host reverses
        /// every curve type.
        /// </summary>
        public Curve CreateReversed() =>
            this is Line ? Line.CreateBound(GetEndPoint(1), GetEndPoint(0))
            : this is Arc ? (Curve)Arc.Create(GetEndPoint(1), GetEndPoint(0), Evaluate(0.5, true))
            : throw new Exceptions.InvalidOperationException("This curve cannot be reversed.");

        /// <summary>Intersections of lines and arcs (unbound ones taken whole).</summary>
        public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
        {
            resultArray = new IntersectionResultArray();
            var points = new List<XYZ>();
            if (this is Line l1 && curve is Line l2)
            {
                XYZ d1 = l1.Direction, d2 = l2.Direction, w = l1.Origin - l2.Origin, n = d1.CrossProduct(d2);
                // Parallel lines give Disjoint here even when they lie on one another and overlap,
                // which the host does not report as Disjoint; pairs with no line in them, such as
                // two arcs, are Disjoint here too.
                if (n.IsZeroLength()) return SetComparisonResult.Disjoint;
                double s = d2.CrossProduct(w).DotProduct(n) / n.DotProduct(n);
                XYZ p = l1.Origin + d1 * s;
                if ((!l2.IsBound || l2.Distance(p) < 1e-6) && (!l1.IsBound || l1.Distance(p) < 1e-6)) points.Add(p);
            }
            else if (this is Line || curve is Line)
            {
                Line line = this as Line ?? (Line)curve;
                if (!((this as Arc ?? curve as Arc) is Arc arc)) return SetComparisonResult.Disjoint;
                XYZ d = line.Direction, o = line.Origin - arc.Center;
                // A line that is not in the arc's plane gives Disjoint here, even where it passes
                // through the arc.
                if (Math.Abs(d.DotProduct(arc.Normal)) > 1e-9) return SetComparisonResult.Disjoint;
                double b = o.DotProduct(d), c = o.DotProduct(o) - arc.Radius * arc.Radius, disc = b * b - c;
                if (disc < -1e-12) return SetComparisonResult.Disjoint;
                foreach (double s in new[] { -b - Math.Sqrt(Math.Max(0, disc)), -b + Math.Sqrt(Math.Max(0, disc)) })
                {
                    XYZ p = line.Origin + d * s;
                    if ((!line.IsBound || line.Distance(p) < 1e-6) && (!arc.IsBound || arc.Distance(p) < 1e-6) && !points.Exists(q => q.IsAlmostEqualTo(p)))
                        points.Add(p);
                }
            }
            foreach (XYZ p in points)
                resultArray.Add(new IntersectionResult(p, Project(p).Parameter, 0));
            return points.Count > 0 ? SetComparisonResult.Overlap : SetComparisonResult.Disjoint;
        }

        /// <summary>Moves the curve in place; the host's detailing kernel moves its graphics this way.</summary>
        internal virtual void TransformInPlace(Transform transform) =>
            throw new Exceptions.InvalidOperationException("This curve cannot be moved in place.");
    }
}
