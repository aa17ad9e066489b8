// Stand-in for the host's ribbon library: RibbonTextBox.

namespace Autodesk.Windows
{
    public class RibbonTextBox : RibbonItem
    {
        public object Value { get; set; }
    }
}
