// Stand-in for the host's SpotDimension.

namespace Autodesk.Revit.DB
{
    public class SpotDimension : Dimension
    {
        internal SpotDimension() { }
    }
}
