using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Proxy.UI.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// This event is raised when a Docable window gets shown or hidden.		
    /// </summary>
    public class DockableFrameVisibilityChangedEventArgs : Autodesk.Revit.DB.Events.RevitAPISingleEventArgs
    {
        /// <summary>
        /// The as-cast yields null when proxy is a different type, so the base receives null
        /// instead of throwing here.
        /// </summary>
        internal DockableFrameVisibilityChangedEventArgs(object proxy)
            : base(proxy as DockableFrameVisibilityChangedEventArgsProxy)
        { }

        /// <summary>
        /// Returns null whenever the stored proxy is not a
        /// DockableFrameVisibilityChangedEventArgsProxy.
        /// </summary>
        internal DockableFrameVisibilityChangedEventArgsProxy getProxyAsDockableFrameVisibilityChangedEventArgsProxy()
        {
            return this.getProxy() as DockableFrameVisibilityChangedEventArgsProxy;
        }
    }
}
