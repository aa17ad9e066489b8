// Stand-in for the host's half of FileDialog: showing it asks the host's user for a path
// (HostUser.Answer), kept in the dialog's proxy.
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;

namespace Autodesk.Revit.UI
{
    public partial class FileDialog
    {
        public string Title { get => m_proxy.Title; set => m_proxy.Title = value; }
        public string Filter => m_proxy.Filter;
        public string InitialFileName { get => m_proxy.InitialFileName; set => m_proxy.InitialFileName = value; }

        /// <summary>
        /// Revit opens a modal Windows file dialog here, but this stub takes a typed answer
        /// instead, and a blank answer counts as cancelled.
        /// </summary>
        public ItemSelectionDialogResult Show()
        {
            string text = (m_proxy.Title ?? (m_proxy.Save ? "Save as" : "Open")) + " (" + m_proxy.Filter + ")"
                + (string.IsNullOrEmpty(m_proxy.InitialFileName) ? "" : " [" + m_proxy.InitialFileName + "]");
            string path = HostUser.Ask(m_proxy.Save ? HostQuestionKind.SaveFile : HostQuestionKind.OpenFile, text, null);
            m_proxy.SelectedPath = string.IsNullOrWhiteSpace(path) ? null : path.Trim();
            return m_proxy.SelectedPath == null ? ItemSelectionDialogResult.Canceled : ItemSelectionDialogResult.Confirmed;
        }

        public ModelPath GetSelectedModelPath() =>
            m_proxy.SelectedPath == null ? null : ModelPathUtils.ConvertUserVisiblePathToModelPath(m_proxy.SelectedPath);
    }
}
