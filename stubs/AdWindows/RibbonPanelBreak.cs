// Stand-in for the host's ribbon library: RibbonPanelBreak.

namespace Autodesk.Windows
{
    public class RibbonPanelBreak : RibbonItem { }
}
