// Stand-in for the host's AnalyticalMember: which curves it takes, its cross-section rotation, and
// the levels its curve spans (a column's base and top levels follow its ends).
namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalMember
    {
        /// <summary>The longest line the host takes for an analytical member, in feet.</summary>
        private const double MaxLineLength = 100.0;

        public double CrossSectionRotation { get; set; }

        /// <summary>Open lines (no longer than 100 feet) and arcs that are bound and not too short.</summary>
        private static bool IsValidShape(Curve curve) =>
            curve.Length > 1.0 / 256 &&
            (curve is Line && curve.Length <= MaxLineLength || curve is Arc && !curve.GetEndPoint(0).IsAlmostEqualTo(curve.GetEndPoint(1)));

        private void AssociateCurveLevels()
        {
            XYZ a = GetCurve().GetEndPoint(0), b = GetCurve().GetEndPoint(1);
            AssociateLevels(new[] { a, b });
            SetLevel(BuiltInParameter.COLUMN_BASE_LEVEL_PARAM, Level.AtOrBelow(Document, System.Math.Min(a.Z, b.Z))?.Id ?? ElementId.InvalidElementId);
            SetLevel(BuiltInParameter.COLUMN_TOP_LEVEL_PARAM, Level.Nearest(Document, System.Math.Max(a.Z, b.Z))?.Id ?? ElementId.InvalidElementId);
        }
    }
}
