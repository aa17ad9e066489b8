// Stand-in for the host's WallCrossSection: the shape of a wall across its thickness.
namespace Autodesk.Revit.DB
{
    public enum WallCrossSection
    {
        Vertical,
        SingleSlanted,
        Tapered,
    }
}
