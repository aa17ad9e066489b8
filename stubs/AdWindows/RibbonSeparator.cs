// Stand-in for the host's ribbon library: RibbonSeparator.

namespace Autodesk.Windows
{
    public class RibbonSeparator : RibbonItem
    {
        public RibbonSeparatorStyle SeparatorStyle { get; set; }
    }
}
