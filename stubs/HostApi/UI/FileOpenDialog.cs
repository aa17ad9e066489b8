// Stand-in for the host's FileOpenDialog: the host's open-file dialog; the question goes to the
// host's user (HostUser.Answer), whose answer is the chosen path.
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.Proxy.UI;

namespace Autodesk.Revit.UI
{
    public class FileOpenDialog : FileDialog
    {
        private readonly string m_filter;
        private string m_selected;

        public FileOpenDialog(string filter) : base(new FileDialogProxy()) { m_filter = filter; }

        public ItemSelectionDialogResult Show()
        {
            m_selected = HostUser.Ask(HostQuestionKind.OpenFile, "Open (" + m_filter + ")", null);
            return string.IsNullOrEmpty(m_selected) ? ItemSelectionDialogResult.Canceled : ItemSelectionDialogResult.Confirmed;
        }

        public ModelPath GetSelectedModelPath() => m_selected == null ? null : ModelPathUtils.ConvertUserVisiblePathToModelPath(m_selected);
    }
}
