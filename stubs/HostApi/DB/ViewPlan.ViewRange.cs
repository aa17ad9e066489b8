// Stand-in for the host's ViewPlan: its view range, cut at an offset from its level (the model file's
// Double parameter "CutOffset", 4 by default).
namespace Autodesk.Revit.DB
{
    public partial class ViewPlan
    {
        public const double DefaultCutOffset = 4.0;

        public PlanViewRange GetViewRange() =>
            new PlanViewRange(GenLevel?.Id ?? ElementId.InvalidElementId, LookupParameter("CutOffset")?.AsDouble() ?? DefaultCutOffset);
    }
}
