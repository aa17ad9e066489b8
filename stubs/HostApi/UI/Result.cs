// Stand-in for the host's Result of an external command or application.
namespace Autodesk.Revit.UI
{
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }
}
