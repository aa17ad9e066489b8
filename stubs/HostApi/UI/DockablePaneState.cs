// Stand-in for the host's DockablePaneState.

namespace Autodesk.Revit.UI
{
    public class DockablePaneState
    {
        public DockPosition DockPosition { get; set; } = DockPosition.Tabbed;
    }
}
