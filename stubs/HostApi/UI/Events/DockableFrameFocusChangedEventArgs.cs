// Stand-in for the host's DockableFrameFocusChangedEventArgs.

namespace Autodesk.Revit.UI.Events
{
    public class DockableFrameFocusChangedEventArgs : Autodesk.Revit.DB.Events.RevitAPISingleEventArgs
    {
        internal DockableFrameFocusChangedEventArgs(Autodesk.Revit.Proxy.EventArgsProxy proxy, DockablePaneId paneId, bool focusGained) : base(proxy) { PaneId = paneId; FocusGained = focusGained; }
        public DockablePaneId PaneId { get; }
        public bool FocusGained { get; }
    }
}
