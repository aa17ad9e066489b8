using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Comparisons of lengths and stations within the host's tolerance, so that a value computed
    /// back from a station still counts as inside the range it came from.
    /// </summary>
    public static class MathComparisonUtils
    {
        public const double Tolerance = 1e-9;

        public static bool IsAlmostEqual(double a, double b) => Math.Abs(a - b) <= Tolerance;
        public static bool IsAlmostZero(double a) => Math.Abs(a) <= Tolerance;
        public static bool IsGreaterThan(double a, double b) => a > b + Tolerance;
        public static bool IsLessThan(double a, double b) => a < b - Tolerance;
    }
}
