// Stand-in for the host's file-save dialog: the host asks the user for a file (HostUser.Answer, SaveFile).
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;

namespace Autodesk.Revit.UI
{
    public enum ItemSelectionDialogResult { Confirmed, Canceled, Failed }

    public class FileSaveDialog : IDisposable
    {
        private readonly string m_filter;
        private string m_selected;

        public FileSaveDialog(string filter) { m_filter = filter; }

        public string InitialFileName { get; set; }

        public ItemSelectionDialogResult Show()
        {
            m_selected = HostUser.Ask(HostQuestionKind.SaveFile, "Save (" + m_filter + ")" + (string.IsNullOrEmpty(InitialFileName) ? "" : ": " + InitialFileName), null);
            return string.IsNullOrEmpty(m_selected) ? ItemSelectionDialogResult.Canceled : ItemSelectionDialogResult.Confirmed;
        }

        public ModelPath GetSelectedModelPath() => new FilePath(m_selected);

        public void Dispose() { }
    }
}
