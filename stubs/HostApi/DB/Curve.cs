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

        public void SetGraphicsStyleId(ElementId id) => GraphicsStyleId = id;

        /// <summary>Point and first and second derivatives at a parameter, as a transform (Origin, BasisX, BasisY) with BasisZ the binormal.</summary>
        public Transform ComputeDerivatives(double parameter, bool normalized)
        {
            double t = normalized ? StartParameter + parameter * (EndParameter - StartParameter) : parameter;
            double h = (EndParameter - StartParameter) * 1e-4;
            XYZ p = PointAt(t), a = PointAt(t - h), b = PointAt(t + h);
            XYZ d1 = (b - a) / (2 * h), d2 = (b - p * 2 + a) / (h * h);
            var result = Transform.Identity;
            result.Origin = p; result.BasisX = d1; result.BasisY = d2; result.BasisZ = d1.CrossProduct(d2);
            return result;
        }

        /// <summary>The curve moved sideways by distance, in the plane normal to referenceVector.</summary>
        public Curve CreateOffset(double distance, XYZ referenceVector)
        {
            XYZ tangent = ComputeDerivatives(0.5, true).BasisX.Normalize();
            XYZ side = tangent.CrossProduct(referenceVector.Normalize());
            return CreateTransformed(Transform.CreateTranslation(side * distance));
        }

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
