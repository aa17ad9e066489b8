// Stand-in for the exporter library's connections command: shows the active direct link's scene,
// its view and how often it synced.
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace DatasmithRevitExporter
{
    public static class DatasmithManageConnectionsRevitCommand
    {
        public static Result ExecuteFunc(UIApplication application, ref string message, ElementSet elements)
        {
            FDirectLink link = FDocument.ActiveDocument?.ActiveDirectLinkInstance;
            if (link == null)
            {
                message = "There is no direct link.";
                return Result.Failed;
            }
            TaskDialog.Show("Connections", link.ScenePath + "\nView: " + link.SyncView?.Name + "\nSynchronized: " + link.SyncCount);
            return Result.Succeeded;
        }
    }
}
