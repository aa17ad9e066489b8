// Stand-in for the host's ribbon library: RibbonRowBreak.

namespace Autodesk.Windows
{
    public class RibbonRowBreak : RibbonItem { }
}
