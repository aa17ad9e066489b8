// Stand-in for the host's ribbon library: RibbonRadioButtonGroup.

namespace Autodesk.Windows
{
    public class RibbonRadioButtonGroup : RibbonItem
    {
        public RibbonItem Current { get; set; }
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }
}
