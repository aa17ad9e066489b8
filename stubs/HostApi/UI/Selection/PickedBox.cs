// Stand-in for the host's PickedBox.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public class PickedBox : APIObject
    {
        internal PickedBox(XYZ min, XYZ max) { Min = min; Max = max; }
        public XYZ Min { get; }
        public XYZ Max { get; }
    }
}
