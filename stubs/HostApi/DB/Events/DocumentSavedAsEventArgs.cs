// Stand-in for the host's DocumentSavedAsEventArgs.
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentSavedAsEventArgs : RevitAPIPostDocEventArgs
    {
        internal DocumentSavedAsEventArgs(EventArgsProxy proxy) : base(proxy) { }

        public string OriginalPath { get; internal set; }
    }
}
