// Stand-in for the exporter library's settings command: shows where the direct links write and
// whether the active one syncs by itself.
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace DatasmithRevitExporter
{
    public static class DatasmithShowSettingsRevitCommand
    {
        public static Result ExecuteFunc(UIApplication application, ref string message, ElementSet elements)
        {
            FDirectLink link = FDocument.ActiveDocument?.ActiveDirectLinkInstance;
            TaskDialog.Show("Settings", "Direct link folder: " + DatasmithRevitApplication.DirectLinkFolder
                + "\nAuto-sync: " + (link != null && link.bAutoSync ? "on" : "off"));
            return Result.Succeeded;
        }
    }
}
