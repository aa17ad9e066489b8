// Stand-in for the host's FileSaveDialog.
namespace Autodesk.Revit.UI
{
    public class FileSaveDialog : FileDialog
    {
        public FileSaveDialog(string filter) : base(new Proxy.UI.FileDialogProxy { Filter = filter, Save = true }) { }
    }
}
