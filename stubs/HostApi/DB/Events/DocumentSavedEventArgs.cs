// Stand-in for the host's DocumentSavedEventArgs.
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentSavedEventArgs : RevitAPIPostDocEventArgs
    {
        internal DocumentSavedEventArgs(EventArgsProxy proxy) : base(proxy) { }
    }
}
