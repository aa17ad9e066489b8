using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Comparisons of lengths and stations within the host's tolerance, so that a value computed
    /// back from a station still counts as inside the range it came from.
    /// </summary>
    public static partial class MathComparisonUtils
    {
        internal const double Tolerance = 1e-9;

        public static bool IsAlmostEqual(double a, double b) => Math.Abs(a - b) <= Tolerance;
        internal static bool IsGreaterThan(double a, double b) => a > b + Tolerance;
        internal static bool IsLessThan(double a, double b) => a < b - Tolerance;
    }
}
