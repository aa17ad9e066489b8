// Stand-in for the host's AnalyticalMember: an analytical bar along an open line or arc, with its
// section type, material and cross-section rotation. A column's base and top levels follow its ends.
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalMember
    {
        /// <summary>The longest line the host takes for an analytical member, in feet.</summary>
        private const double MaxLineLength = 100.0;

        private Curve m_curve;

        public ElementId SectionTypeId { get; set; } = ElementId.InvalidElementId;
        public double CrossSectionRotation { get; set; }

        /// <summary>Open lines (no longer than 100 feet) and arcs that are bound and not too short.</summary>
        public static bool IsValidCurve(Curve curve) =>
            curve != null && curve.IsBound && curve.Length > 1.0 / 256 &&
            (curve is Line && curve.Length <= MaxLineLength || curve is Arc && !curve.GetEndPoint(0).IsAlmostEqualTo(curve.GetEndPoint(1)));

        public static AnalyticalMember Create(Document document, Curve curve)
        {
            if (!IsValidCurve(curve)) throw new Exceptions.ArgumentException("The curve is not valid for an analytical member.", "curve");
            var member = document.AddElement(new AnalyticalMember());
            member.SetCurve(curve);
            return member;
        }

        public Curve GetCurve() => m_curve;

        public void SetCurve(Curve curve)
        {
            Document.CheckModifiable();
            if (!IsValidCurve(curve)) throw new Exceptions.ArgumentException("The curve is not valid for an analytical member.", "curve");
            m_curve = curve;
            XYZ a = curve.GetEndPoint(0), b = curve.GetEndPoint(1);
            AssociateLevels(new[] { a, b });
            SetLevel(BuiltInParameter.COLUMN_BASE_LEVEL_PARAM, Level.AtOrBelow(Document, System.Math.Min(a.Z, b.Z))?.Id ?? ElementId.InvalidElementId);
            SetLevel(BuiltInParameter.COLUMN_TOP_LEVEL_PARAM, Level.Nearest(Document, System.Math.Max(a.Z, b.Z))?.Id ?? ElementId.InvalidElementId);
            Document.MarkModified(Id);
        }
    }
}
