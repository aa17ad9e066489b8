// Stand-in for the host's StorageType.
namespace Autodesk.Revit.DB
{
    public enum StorageType { None, Integer, Double, String, ElementId }
}
