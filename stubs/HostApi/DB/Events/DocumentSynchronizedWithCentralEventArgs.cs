// Stand-in for the host's DocumentSynchronizedWithCentralEventArgs.

namespace Autodesk.Revit.DB.Events
{
    public class DocumentSynchronizedWithCentralEventArgs : RevitAPIPostDocEventArgs
    {
        internal DocumentSynchronizedWithCentralEventArgs(Autodesk.Revit.Proxy.EventArgsProxy proxy) : base(proxy) { }
    }
}
