// Stand-in for the host's ribbon library: ComponentManager.

namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        public static RibbonControl Ribbon { get; } = new RibbonControl();
    }
}
