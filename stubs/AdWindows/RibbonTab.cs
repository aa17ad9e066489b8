// Stand-in for the host's ribbon library: RibbonTab.
using System.Collections.ObjectModel;
namespace Autodesk.Windows
{
    public class RibbonTab
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public bool IsVisible { get; set; } = true;
        public Collection<RibbonPanel> Panels { get; } = new Collection<RibbonPanel>();
    }
}
