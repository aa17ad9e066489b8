// Stand-in for the host's ribbon library: RibbonItemSize.

namespace Autodesk.Windows
{
    public enum RibbonItemSize { Standard, Large }
}
