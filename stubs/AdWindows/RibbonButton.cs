// Stand-in for the host's ribbon library: RibbonButton.

namespace Autodesk.Windows
{
    public class RibbonButton : RibbonItem
    {
    }
}
