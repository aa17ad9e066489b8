// Stand-in for the host's ExternalDBApplicationResult.
namespace Autodesk.Revit.DB
{
    public enum ExternalDBApplicationResult { Failed = -1, Succeeded = 0, Cancelled = 1 }
}
