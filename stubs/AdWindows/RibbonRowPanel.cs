// Stand-in for the host's ribbon library: RibbonRowPanel.

namespace Autodesk.Windows
{
    public class RibbonRowPanel : RibbonItem
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }
}
