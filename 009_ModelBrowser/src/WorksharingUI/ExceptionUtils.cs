/*
 * Shows a single warning task dialog, without the automatic title prefix, saying the collaboration
 * workflow failed; it takes no arguments and returns nothing.
 */
using Autodesk.Revit.UI;

namespace ModelBrowser.WorksharingUI
{
    /// <summary>Tells the user that the collaboration workflow stopped.</summary>
    public static class ExceptionUtils
    {
        public static void ShowFailedCollaborationError()
        {
            TaskDialog dialog = new TaskDialog(CollaborateUIRes.CollaborationFailedTitle);
            dialog.TitleAutoPrefix = false;
            dialog.MainInstruction = CollaborateUIRes.CollaborationFailedMessage;
            dialog.MainIcon = TaskDialogIcon.TaskDialogIconWarning;
            dialog.Show();
        }
    }
}
