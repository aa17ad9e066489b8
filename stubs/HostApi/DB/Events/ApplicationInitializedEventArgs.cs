// Stand-in for the host's ApplicationInitializedEventArgs.
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB.Events
{
    public class ApplicationInitializedEventArgs : RevitAPISingleEventArgs
    {
        internal ApplicationInitializedEventArgs(EventArgsProxy proxy) : base(proxy) { }
    }
}
