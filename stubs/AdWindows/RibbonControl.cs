// Stand-in for the host's ribbon library: RibbonControl.
using System.Collections.ObjectModel;
using System.Linq;
namespace Autodesk.Windows
{
    public class RibbonControl
    {
        public Collection<RibbonTab> Tabs { get; } = new Collection<RibbonTab>();
        public RibbonTab FindTab(string id) => Tabs.FirstOrDefault(t => t.Id == id);
    }
}
