// Stand-in for the host's RevitAPIEventStatus.
namespace Autodesk.Revit.DB.Events
{
    public enum RevitAPIEventStatus { Failed = -1, Succeeded = 0, Cancelled = 1 }
}
