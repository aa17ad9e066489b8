// Stand-in for the host's FileOpenDialog.
namespace Autodesk.Revit.UI
{
    public class FileOpenDialog : FileDialog
    {
        public FileOpenDialog(string filter) : base(new Proxy.UI.FileDialogProxy { Filter = filter }) { }
    }
}
