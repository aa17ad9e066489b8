// Stand-in for the host's TaskDialogIcon.
namespace Autodesk.Revit.UI
{
    public enum TaskDialogIcon { TaskDialogIconNone, TaskDialogIconWarning, TaskDialogIconError, TaskDialogIconInformation, TaskDialogIconShield }
}
