// Stand-in for the host's Curve: a bounded or unbounded curve with its parameter range.
using System;

namespace Autodesk.Revit.DB
{
    public abstract class Curve : GeometryObject
    {
        public bool IsBound { get; protected set; } = true;
        public bool IsCyclic => false;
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

        public Curve Clone() => Transformed(Transform.Identity);

        public double Distance(XYZ point) => Project(point).Distance;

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
