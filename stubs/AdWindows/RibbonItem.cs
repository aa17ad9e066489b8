// Stand-in for the host's ribbon library: RibbonItem.

namespace Autodesk.Windows
{
    public class RibbonItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool IsEnabled { get; set; } = true;
        public bool IsVisible { get; set; } = true;
        public object ToolTip { get; set; }
        public string Description { get; set; }
        public RibbonItemSize Size { get; set; }
        public object Tag { get; set; }
    }
}
