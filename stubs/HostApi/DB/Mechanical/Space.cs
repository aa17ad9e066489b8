// Stand-in for the host's Space.
namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : SpatialElement
    {
        protected Space() { }
    }
}
