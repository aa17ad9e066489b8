// Stand-in for the host's ribbon library: RibbonPanel.

namespace Autodesk.Windows
{
    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
        public System.Windows.Controls.Orientation FloatingOrientation { get; set; }
        public bool CanToggleOrientation { get; set; } = true;
        public bool IsVisible { get; set; } = true;
        public bool IsEnabled { get; set; } = true;
    }
}
