// Stand-in for the host's ExternalEventRequest.

namespace Autodesk.Revit.UI
{
    public enum ExternalEventRequest { Accepted, Pending, Denied, TimedOut }
}
