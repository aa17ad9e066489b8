// Stand-in for the host's ExporterIFCUtils.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.IFC
{
    public static class ExporterIFCUtils
    {
        /// <summary>Whether a wall has an edited elevation profile: it was drawn by a profile.</summary>
        public static bool HasElevationProfile(Wall wall) => wall.HasProfile;
    }
}
