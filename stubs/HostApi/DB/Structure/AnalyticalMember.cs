// Stand-in for the host's AnalyticalMember: an analytical bar along a line or arc.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalMember : AnalyticalElement
    {
        internal AnalyticalMember() { }

        public ElementId SectionTypeId { get; set; } = ElementId.InvalidElementId;

        public static bool IsValidCurve(Curve curve) => (curve is Line || curve is Arc) && curve.IsBound && IsValidShape(curve);

        public static AnalyticalMember Create(Document document, Curve curve)
        {
            if (!IsValidCurve(curve))
                throw new Exceptions.ArgumentException("An analytical member needs a bound line or arc.", "curve");
            AnalyticalMember member = document.AddElement(new AnalyticalMember { Location = new LocationCurve(curve), StructuralRole = AnalyticalStructuralRole.StructuralRoleBeam });
            member.AssociateCurveLevels();
            return member;
        }

        public Curve GetCurve() => ((LocationCurve)Location).Curve;

        public void SetCurve(Curve curve)
        {
            if (!IsValidCurve(curve))
                throw new Exceptions.ArgumentException("An analytical member needs a bound line or arc.", "curve");
            Document.CheckModifiable();
            ((LocationCurve)Location).Curve = curve;
            AssociateCurveLevels();
            Document.MarkModified(Id);
        }
    }
}
