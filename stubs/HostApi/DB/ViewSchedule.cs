// Stand-in for the host's ViewSchedule.

namespace Autodesk.Revit.DB
{
    public class ViewSchedule : View
    {
        internal ViewSchedule() { ViewType = ViewType.Schedule; }
    }
}
