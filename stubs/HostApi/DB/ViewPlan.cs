// Stand-in for the host's ViewPlan: a plan view cut at its level; the model file gives the level as
// the ElementId parameter "GenLevel" and the cut offset as the Double parameter "CutOffset".
namespace Autodesk.Revit.DB
{
    public class ViewPlan : View
    {
        public const double DefaultCutOffset = 4.0;

        protected ViewPlan() { }

        public Level GenLevel => Document?.GetElement(LookupParameter("GenLevel")?.AsElementId()) as Level;

        public PlanViewRange GetViewRange() =>
            new PlanViewRange(GenLevel?.Id ?? ElementId.InvalidElementId, LookupParameter("CutOffset")?.AsDouble() ?? DefaultCutOffset);
    }
}
