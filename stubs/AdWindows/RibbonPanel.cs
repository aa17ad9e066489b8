// Stand-in for the host's ribbon library: RibbonPanel.

namespace Autodesk.Windows
{
    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
        // Kept as object so that the class loads where the UI framework is absent.
        private object m_floatingOrientation;
        public System.Windows.Controls.Orientation FloatingOrientation
        {
            get => m_floatingOrientation == null ? System.Windows.Controls.Orientation.Horizontal : (System.Windows.Controls.Orientation)m_floatingOrientation;
            set => m_floatingOrientation = value;
        }
        public bool CanToggleOrientation { get; set; } = true;
        public bool IsVisible { get; set; } = true;
        public bool IsEnabled { get; set; } = true;
    }
}
