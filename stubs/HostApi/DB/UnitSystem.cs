// Stand-in for the host's UnitSystem.
namespace Autodesk.Revit.DB
{
    public enum UnitSystem { Imperial = 0, Metric = 1 }
}
