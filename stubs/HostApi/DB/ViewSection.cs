// Stand-in for the host's ViewSection.

namespace Autodesk.Revit.DB
{
    public class ViewSection : View
    {
        internal ViewSection() { ViewType = ViewType.Section; }
    }
}
