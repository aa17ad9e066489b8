// Stand-in for the exporter library's auto-sync command: switches the active direct link's
// auto-sync on (syncing at once) or off.
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace DatasmithRevitExporter
{
    public static class DatasmithAutoSyncRevitCommand
    {
        public static Result ExecuteFunc(UIApplication application, ref string message, ElementSet elements)
        {
            FDirectLink link = FDocument.ActiveDocument?.ActiveDirectLinkInstance;
            if (link == null)
            {
                message = "There is no direct link.";
                return Result.Failed;
            }
            link.bAutoSync = !link.bAutoSync;
            if (link.bAutoSync)
                link.Sync();
            application.Application.WriteJournalComment("Direct link auto-sync " + (link.bAutoSync ? "on" : "off"), false);
            return Result.Succeeded;
        }
    }
}
