// Stand-in for the host's SolidUtils: copies of solids.
namespace Autodesk.Revit.DB
{
    public static class SolidUtils
    {
        public static Solid CreateTransformed(Solid solid, Transform transform) => solid.Transformed(transform);
    }
}
