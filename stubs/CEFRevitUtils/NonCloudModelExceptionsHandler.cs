// Stand-in for the browser utilities' handler of failures opening a local model: the user is told
// which file could not be opened and why.
using System;
using Autodesk.Revit.UI;

namespace CEFRevitUtils
{
    public static class NonCloudModelExceptionsHandler
    {
        public static void handleExceptions(Exception e, string localPath)
        {
            string instruction = e is Autodesk.Revit.Exceptions.FileNotFoundException || e is System.IO.FileNotFoundException
                ? "The file could not be found: " + localPath
                : "The file could not be opened: " + localPath;
            new TaskDialog("Open") { TitleAutoPrefix = false, MainInstruction = instruction, MainContent = e.Message }.Show();
        }
    }
}
