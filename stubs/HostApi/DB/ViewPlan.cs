// Stand-in for the host's ViewPlan.

namespace Autodesk.Revit.DB
{
    public class ViewPlan : View
    {
        internal ViewPlan() { ViewType = ViewType.FloorPlan; }
        public Level GenLevel => Document?.GetElement(LevelId) as Level;
    }
}
