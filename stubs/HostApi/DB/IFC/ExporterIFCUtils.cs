// Stand-in for the host's ExporterIFCUtils: whether a wall was drawn by an elevation profile.
namespace Autodesk.Revit.DB.IFC
{
    public static class ExporterIFCUtils
    {
        public static bool HasElevationProfile(Wall wall) => wall.HasProfile;
    }
}
