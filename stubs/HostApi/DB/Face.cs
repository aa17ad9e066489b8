// Stand-in for the host's Face: a face of a solid with its area.
namespace Autodesk.Revit.DB
{
    public abstract class Face : GeometryObject
    {
        public abstract double Area { get; }
        internal abstract Face Transformed(Transform t);
    }
}
