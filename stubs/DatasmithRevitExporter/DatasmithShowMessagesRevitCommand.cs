// Stand-in for the exporter library's messages command: shows the messages of the exports and syncs.
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace DatasmithRevitExporter
{
    public static class DatasmithShowMessagesRevitCommand
    {
        public static Result ExecuteFunc(UIApplication application, ref string message, ElementSet elements)
        {
            TaskDialog.Show("Messages", DatasmithRevitApplication.Messages.Count == 0
                ? "No messages." : string.Join("\n", DatasmithRevitApplication.Messages));
            return Result.Succeeded;
        }
    }
}
