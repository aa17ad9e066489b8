// Stand-in for the host's extensible-storage AccessLevel.
namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public enum AccessLevel { Public = 1, Vendor = 2, Application = 3 }
}
