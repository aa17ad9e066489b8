// Stand-in for the host's MathComparisonUtils (042 has the rest): zero within the host's tolerance.
using System;

namespace Autodesk.Revit.DB
{
    public static partial class MathComparisonUtils
    {
        public static bool IsAlmostZero(double value) => Math.Abs(value) <= Tolerance;
    }
}
