// Stand-in for the host's ItemSelectionDialogResult.

namespace Autodesk.Revit.UI
{
    public enum ItemSelectionDialogResult { Canceled, Confirmed }
}
