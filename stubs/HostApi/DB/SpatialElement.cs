// Stand-in for the host's SpatialElement: a room, space or area.
namespace Autodesk.Revit.DB
{
    public class SpatialElement : Element
    {
        protected SpatialElement() { }
    }
}
