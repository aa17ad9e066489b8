// Stand-in for the host's ribbon library: RibbonCombo.

namespace Autodesk.Windows
{
    public class RibbonCombo : RibbonItem
    {
        public object Current { get; set; }
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }
}
