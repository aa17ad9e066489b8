// Stand-in for the host's ViewPlan.

namespace Autodesk.Revit.DB
{
    public partial class ViewPlan : View
    {
        internal ViewPlan() { ViewType = ViewType.FloorPlan; }
        public Level GenLevel => (Document?.GetElement(LevelId) ?? Document?.GetElement(LookupParameter("GenLevel")?.AsElementId())) as Level;
    }
}
