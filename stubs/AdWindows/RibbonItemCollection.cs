// Stand-in for the host's ribbon library: RibbonItemCollection.
using System.Collections.ObjectModel;
namespace Autodesk.Windows
{
    public class RibbonItemCollection : Collection<RibbonItem> { }
}
