// Stand-in for the host's WallCrossSection.

namespace Autodesk.Revit.DB
{
    public enum WallCrossSection { Vertical, SingleSlanted, Tapered }
}
