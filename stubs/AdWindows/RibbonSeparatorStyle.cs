// Stand-in for the host's ribbon library: RibbonSeparatorStyle.

namespace Autodesk.Windows
{
    public enum RibbonSeparatorStyle { Line, Spacer, Invisible }
}
