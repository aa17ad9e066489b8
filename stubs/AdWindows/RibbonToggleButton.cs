// Stand-in for the host's ribbon library: RibbonToggleButton.

namespace Autodesk.Windows
{
    public class RibbonToggleButton : RibbonButton
    {
        public bool IsChecked { get; set; }
    }
}
