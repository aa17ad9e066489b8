// Stand-in for the host's ProjectBrowserDataChangedEventArgs.

namespace Autodesk.Revit.DB.Events
{
    public class ProjectBrowserDataChangedEventArgs : RevitAPISingleEventArgs
    {
        internal ProjectBrowserDataChangedEventArgs(Autodesk.Revit.Proxy.EventArgsProxy proxy) : base(proxy) { }
        public Document Document => Data.Document;
        public bool ShouldScroll { get; internal set; }
        public bool IsStatusChanged { get; internal set; }
    }
}
