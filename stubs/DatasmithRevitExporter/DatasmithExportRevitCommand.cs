// Stand-in for the exporter library's export-to-file command: writes the active document's scene
// beside the document (or to the temporary folder for an unsaved one).
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace DatasmithRevitExporter
{
    public static class DatasmithExportRevitCommand
    {
        public static Result ExecuteFunc(UIApplication application, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = application.ActiveUIDocument;
            if (uiDocument == null)
            {
                message = "There is no document to export.";
                return Result.Failed;
            }
            Document document = uiDocument.Document;
            string folder = document.PathName.Length > 0 ? Path.GetDirectoryName(document.PathName) : Path.GetTempPath();
            string path = Path.Combine(folder, document.Title + ".udatasmith");
            int count = DatasmithSceneWriter.Write(document, uiDocument.ActiveGraphicalView as View3D, path);
            application.Application.WriteJournalComment("Exported " + count + " elements to " + path, false);
            return Result.Succeeded;
        }
    }
}
