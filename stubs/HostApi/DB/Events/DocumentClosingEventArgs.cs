// Stand-in for the host's DocumentClosingEventArgs.
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentClosingEventArgs : RevitAPIPreDocEventArgs
    {
        internal DocumentClosingEventArgs(EventArgsProxy proxy) : base(proxy) { }

        /// <summary>
        /// Hash code here; the host's id matches DocumentClosed's.
        /// </summary>
        public int DocumentId => Document?.GetHashCode() ?? 0;
    }
}
