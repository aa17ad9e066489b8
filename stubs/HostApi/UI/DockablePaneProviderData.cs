// Stand-in for the host's DockablePaneProviderData.

namespace Autodesk.Revit.UI
{
    public class DockablePaneProviderData
    {
        // Kept as object so that the class loads where the UI framework is absent.
        private object m_element;
        public System.Windows.FrameworkElement FrameworkElement { get => (System.Windows.FrameworkElement)m_element; set => m_element = value; }
        public bool VisibleByDefault { get; set; } = true;
        public DockablePaneState InitialState { get; set; }
    }
}
