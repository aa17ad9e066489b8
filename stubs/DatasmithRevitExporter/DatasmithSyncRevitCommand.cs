// Stand-in for the exporter library's synchronize command: syncs the active direct link.
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace DatasmithRevitExporter
{
    public static class DatasmithSyncRevitCommand
    {
        public static Result ExecuteFunc(UIApplication application, ref string message, ElementSet elements)
        {
            FDirectLink link = FDocument.ActiveDocument?.ActiveDirectLinkInstance;
            if (link == null)
            {
                message = "There is no direct link to synchronize.";
                return Result.Failed;
            }
            link.Sync();
            application.Application.WriteJournalComment("Direct link synchronized to " + link.ScenePath, false);
            return Result.Succeeded;
        }
    }
}
