// Stand-in for the host's ViewSchedule: a schedule view.
namespace Autodesk.Revit.DB
{
    public class ViewSchedule : View
    {
        protected ViewSchedule() { }
    }
}
