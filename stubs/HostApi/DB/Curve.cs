// Stand-in for the host's Curve: a bounded or unbounded curve with its parameter range.
using System;

namespace Autodesk.Revit.DB
{
    public abstract partial class Curve : GeometryObject
    {
        public bool IsBound { get; protected set; } = true;
        public abstract double Length { get; }
        public double ApproximateLength => Length;

        /// <summary>Point at the given (raw) parameter.</summary>
        internal abstract XYZ PointAt(double parameter);
        internal abstract double StartParameter { get; }
        internal abstract double EndParameter { get; }
        internal abstract Curve Transformed(Transform transform);

        public XYZ GetEndPoint(int index)
        {
            if (index != 0 && index != 1)
                throw new Exceptions.ArgumentOutOfRangeException("index", "The index must be 0 or 1.");
            return PointAt(index == 0 ? StartParameter : EndParameter);
        }

        public double GetEndParameter(int index) => index == 0 ? StartParameter : EndParameter;

        public XYZ Evaluate(double parameter, bool normalized) =>
            PointAt(normalized ? StartParameter + parameter * (EndParameter - StartParameter) : parameter);

        public Curve CreateTransformed(Transform transform) => Transformed(transform);

        public void SetGraphicsStyleId(ElementId id) => GraphicsStyleId = id;

        /// <summary>Frame at the parameter: the point, the first and the second derivative, and their cross product.</summary>
        public Transform ComputeDerivatives(double parameter, bool normalized)
        {
            double range = EndParameter - StartParameter;
            double t = normalized ? StartParameter + parameter * range : parameter;
            // Derivatives here are central-difference estimates with step h, and a small second
            // derivative is set to zero, while the host evaluates them from the curve itself, so
            // values can differ slightly.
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

        public double Distance(XYZ point) => Project(point).Distance;

        /// <summary>
        /// Projection here is a numeric search (65 samples, then 40 halving steps kept inside the
        /// parameter range), so it can stop at a point that is nearest only locally, where the host
        /// projects exactly.
        /// </summary>
        public IntersectionResult Project(XYZ point)
        {
            // Sample then refine: plain and enough for lines and arcs.
            double best = StartParameter, bestD = double.MaxValue;
            const int n = 64;
            for (int i = 0; i <= n; i++)
            {
                double t = StartParameter + (EndParameter - StartParameter) * i / n;
                double d = PointAt(t).DistanceTo(point);
                if (d < bestD) { bestD = d; best = t; }
            }
            double step = (EndParameter - StartParameter) / n;
            for (int k = 0; k < 40; k++, step /= 2)
                foreach (double t in new[] { best - step, best + step })
                {
                    double c = Math.Max(StartParameter, Math.Min(EndParameter, t));
                    double d = PointAt(c).DistanceTo(point);
                    if (d < bestD) { bestD = d; best = c; }
                }
            return new IntersectionResult(PointAt(best), best, bestD);
        }
    }
}
