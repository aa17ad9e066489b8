// Stand-in for the host's DocumentCreatedEventArgs.
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentCreatedEventArgs : RevitAPIPostDocEventArgs
    {
        internal DocumentCreatedEventArgs(EventArgsProxy proxy) : base(proxy) { }
    }
}
