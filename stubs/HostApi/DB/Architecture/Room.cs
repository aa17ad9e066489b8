// Stand-in for the host's Room.
namespace Autodesk.Revit.DB.Architecture
{
    public class Room : SpatialElement
    {
        protected Room() { }
    }
}
