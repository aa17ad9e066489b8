// Stand-in for the host's command-id proxy: the command's name and number.
namespace Autodesk.Revit.Proxy.UI
{
    public partial class RevitCommandIdProxy
    {
        public string Name { get; set; }
        public uint Id { get; set; }
    }
}

namespace Autodesk.Revit.Proxy.UI
{
    /// <summary>Stand-in for the host's double-click options of the user.</summary>
    public partial class DoubleClickOptionsProxy
    {
        public bool RenameOnSlowDoubleClickInProjectBrowser { get; set; } = true;
    }
}

namespace Autodesk.Revit.Proxy.UI
{
    /// <summary>Stand-in for the host's file dialog proxy: the dialog's filter, title, file name and the chosen path.</summary>
    public partial class FileDialogProxy
    {
        public string Filter { get; set; }
        public string Title { get; set; }
        public string InitialFileName { get; set; }
        public bool Save { get; set; }
        public string SelectedPath { get; set; }
    }
}
