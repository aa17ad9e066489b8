// Stand-in for the host's event-argument proxies: what an event hands its handlers (the document,
// whether it may be cancelled, whether a handler cancelled it, and the outcome of the action).
namespace Autodesk.Revit.Proxy
{
    public class EventArgsProxy : NativeProxy
    {
        public EventArgsProxy() { }

        internal unsafe EventArgsProxy(void* native, bool owned) : base(native, owned) { }

        public Autodesk.Revit.DB.Document Document { get; set; }
        public bool Cancellable { get; set; }
        public bool Cancelled { get; set; }
        public Autodesk.Revit.DB.Events.RevitAPIEventStatus Status { get; set; } = Autodesk.Revit.DB.Events.RevitAPIEventStatus.Succeeded;
    }
}
