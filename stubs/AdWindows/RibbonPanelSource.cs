// Stand-in for the host's ribbon library: RibbonPanelSource.

namespace Autodesk.Windows
{
    public class RibbonPanelSource
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }
}
