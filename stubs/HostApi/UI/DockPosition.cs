// Stand-in for the host's DockPosition.

namespace Autodesk.Revit.UI
{
    public enum DockPosition { Floating, Left, Right, Top, Bottom, Tabbed }
}
