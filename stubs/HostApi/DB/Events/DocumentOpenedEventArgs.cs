// Stand-in for the host's DocumentOpenedEventArgs.
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentOpenedEventArgs : RevitAPIPostDocEventArgs
    {
        internal DocumentOpenedEventArgs(EventArgsProxy proxy) : base(proxy) { }
    }
}
