// Stand-in for the host's GeometryObject.
namespace Autodesk.Revit.DB
{
    public abstract class GeometryObject : APIObject
    {
        public ElementId GraphicsStyleId { get; set; } = ElementId.InvalidElementId;
    }
}
