// Stand-in for the host UI framework's drag-and-drop service: files dropped on the host are opened.
using Autodesk.Revit.UI;

namespace UIFrameworkServices
{
    public static class DragDropService
    {
        public static void openFiles(string[] files)
        {
            UIApplication app = UIApplication.Session;
            foreach (string file in files)
            {
                JournalService.outputComment("Drop: " + file);
                app?.OpenAndActivateDocument(file);
            }
        }
    }
}
