// Stand-in for the host's Curve: derivatives, offsets, intersections and the graphics style the
// rebar detailing asks of a curve.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public abstract partial class Curve
    {
        /// <summary>Frame at the parameter: the point, the first and the second derivative, and their cross product.</summary>
        public Transform ComputeDerivatives(double parameter, bool normalized)
        {
            double range = EndParameter - StartParameter;
            double t = normalized ? StartParameter + parameter * range : parameter;
            double h = Math.Max(Math.Abs(range), 1.0) * 1e-5, f = normalized ? range : 1.0;
            XYZ p0 = PointAt(t - h), p1 = PointAt(t), p2 = PointAt(t + h);
            XYZ d1 = (p2 - p0) / (2 * h) * f, d2 = (p2 - p1 * 2 + p0) / (h * h) * (f * f);
            if (d2.GetLength() < 1e-6 * Math.Max(1.0, d1.GetLength())) d2 = XYZ.Zero;
            var frame = Transform.Identity;
            frame.Origin = p1; frame.BasisX = d1; frame.BasisY = d2; frame.BasisZ = d1.CrossProduct(d2);
            return frame;
        }

        /// <summary>The curve moved by distance along tangent x referenceVector (outwards for an arc about its normal).</summary>
        public Curve CreateOffset(double distance, XYZ referenceVector)
        {
            if (this is Arc arc)
            {
                double r = arc.Radius + distance * Math.Sign(arc.Normal.DotProduct(referenceVector));
                return Arc.Create(arc.Center, r, StartParameter, EndParameter, arc.XDirection, arc.YDirection);
            }
            XYZ dir = (GetEndPoint(1) - GetEndPoint(0)).Normalize().CrossProduct(referenceVector).Normalize();
            return CreateTransformed(Transform.CreateTranslation(dir * distance));
        }

        public void SetGraphicsStyleId(ElementId id) => GraphicsStyleId = id;

        public Curve CreateReversed() =>
            this is Line ? Line.CreateBound(GetEndPoint(1), GetEndPoint(0))
            : this is Arc ? (Curve)Arc.Create(GetEndPoint(1), GetEndPoint(0), Evaluate(0.5, true))
            : throw new Exceptions.InvalidOperationException("This curve cannot be reversed.");

        public void MakeUnbound() => IsBound = false;

        /// <summary>Intersections of lines and arcs (unbound ones taken whole).</summary>
        public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
        {
            resultArray = new IntersectionResultArray();
            var points = new List<XYZ>();
            if (this is Line l1 && curve is Line l2)
            {
                XYZ d1 = l1.Direction, d2 = l2.Direction, w = l1.Origin - l2.Origin, n = d1.CrossProduct(d2);
                if (n.IsZeroLength()) return SetComparisonResult.Disjoint;
                double s = d2.CrossProduct(w).DotProduct(n) / n.DotProduct(n);
                XYZ p = l1.Origin + d1 * s;
                if (l2.Distance(p) < 1e-6 && l1.Distance(p) < 1e-6) points.Add(p);
            }
            else if (this is Line || curve is Line)
            {
                Line line = this as Line ?? (Line)curve;
                if (!((this as Arc ?? curve as Arc) is Arc arc)) return SetComparisonResult.Disjoint;
                XYZ d = line.Direction, o = line.Origin - arc.Center;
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
                resultArray.Append(new IntersectionResult(p, Project(p).Parameter, 0));
            return points.Count > 0 ? SetComparisonResult.Overlap : SetComparisonResult.Disjoint;
        }

        /// <summary>Moves the curve in place; the host's detailing kernel moves its graphics this way.</summary>
        internal virtual void TransformInPlace(Transform transform) =>
            throw new Exceptions.InvalidOperationException("This curve cannot be moved in place.");
    }
}
