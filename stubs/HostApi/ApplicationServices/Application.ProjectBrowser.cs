// Stand-in for the host's raising of ProjectBrowserDataChanged: the project browser's items or
// only their status (selection, expansion) changed.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        internal void RaiseProjectBrowserDataChanged(Document document, bool statusOnly, bool shouldScroll) =>
            ProjectBrowserDataChanged?.Invoke(this, new ProjectBrowserDataChangedEventArgs(new EventArgsProxy { Document = document })
                { IsStatusChanged = statusOnly, ShouldScroll = shouldScroll });
    }
}
