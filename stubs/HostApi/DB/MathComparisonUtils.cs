// Stand-in for the host's MathComparisonUtils: comparisons within the host's tolerance.
using System;

namespace Autodesk.Revit.DB
{
    public static partial class MathComparisonUtils
    {
        private const double Tolerance = 1e-9;

        public static bool IsAlmostEqual(double a, double b) => Math.Abs(a - b) <= Tolerance;

        public static bool IsAlmostZero(double value) => Math.Abs(value) <= Tolerance;
    }
}
