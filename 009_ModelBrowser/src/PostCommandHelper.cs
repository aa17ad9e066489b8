using Autodesk.Revit.UI;
using UIFrameworkServices;

namespace ModelBrowser
{
    /// <summary>Runs a host command the page asks for, by its command id (e.g. "ID_FILE_NEW_CHOOSE_TEMPLATE").</summary>
    internal static class PostCommandHelper
    {
        public static void Execute(string cmd)
        {
            UIApplication app = ModelBrowserApplication.UIApp?.getUIApplication();
            RevitCommandId commandId = RevitCommandId.LookupCommandId(cmd);
            if (app == null || commandId == null || !app.CanPostCommand(commandId))
            {
                JournalService.outputComment("PostCommandHelper: cannot post command " + cmd);
                return;
            }

            app.PostCommand(commandId);
        }
    }
}
