// Stand-in for the host's ribbon library: ZalrerioItem, a ribbon item of the add-in's own groups.

namespace Autodesk.Windows
{
    public class ZalrerioItem : RibbonItem
    {
    }
}
