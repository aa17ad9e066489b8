// Stand-in for the host's GraphicsStyleType.

namespace Autodesk.Revit.DB
{
    public enum GraphicsStyleType { Projection, Cut }
}
