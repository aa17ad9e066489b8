// Stand-in for the visual-programming host's units library: comparison of numbers within a tolerance.
using System;

namespace DynamoUnits
{
    public static class MathExtensions
    {
        /// <summary>True when the numbers differ by no more than the tolerance.</summary>
        public static bool AlmostEquals(this double value, double other, double tolerance) => Math.Abs(value - other) <= tolerance;

        /// <summary>True when the numbers agree when rounded to the given number of decimal places.</summary>
        public static bool AlmostEquals(this double value, double other, int decimals) => Math.Round(value, decimals) == Math.Round(other, decimals);
    }
}
