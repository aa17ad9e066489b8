// Stand-in for the host's ribbon library: RibbonSplitButton.

namespace Autodesk.Windows
{
    public class RibbonSplitButton : RibbonButton
    {
        public bool IsSplit { get; set; } = true;
        public bool IsSynchronizedWithCurrentItem { get; set; } = true;
        public RibbonItem Current { get; set; }
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }
}
