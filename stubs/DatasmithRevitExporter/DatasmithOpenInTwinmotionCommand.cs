// Stand-in for the exporter library's open-in-viewer command: syncs the active direct link and
// starts the viewer on its scene. The viewer is the program that the registry value ExecutablePath
// under HKLM\Software\Wow6432Node\EpicGames\Twinmotion names.
using System.Diagnostics;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Microsoft.Win32;

namespace DatasmithRevitExporter
{
    public static class DatasmithOpenInTwinmotionCommand
    {
        /// <summary>The viewer's program, or an empty string when it is not installed.</summary>
        public static string GetCompatibleVersionOfTwinmotionExecutablePath()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\EpicGames\Twinmotion"))
            {
                string path = key?.GetValue("ExecutablePath") as string;
                return !string.IsNullOrEmpty(path) && File.Exists(path) ? path : "";
            }
        }

        public static Result ExecuteFunc(UIApplication application, ref string message, ElementSet elements)
        {
            Result synced = DatasmithSyncRevitCommand.ExecuteFunc(application, ref message, elements);
            if (synced != Result.Succeeded)
                return synced;
            string scene = FDocument.ActiveDocument.ActiveDirectLinkInstance.ScenePath;
            Process.Start(new ProcessStartInfo(GetCompatibleVersionOfTwinmotionExecutablePath(), "\"" + scene + "\"") { UseShellExecute = false });
            application.Application.WriteJournalComment("Viewer started on " + scene, false);
            return Result.Succeeded;
        }
    }
}
