// Stand-in for the host's DocumentClosedEventArgs.
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentClosedEventArgs : RevitAPIPostEventArgs
    {
        internal DocumentClosedEventArgs(EventArgsProxy proxy) : base(proxy) { }

        public int DocumentId { get; internal set; }
    }
}
