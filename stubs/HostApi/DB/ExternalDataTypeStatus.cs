// Stand-in for the host's ExternalDataTypeStatus.

namespace Autodesk.Revit.DB
{
    public enum ExternalDataTypeStatus { NotLoaded, Loaded, NotFound, Unloaded, BrokenReference, Failed }
}
