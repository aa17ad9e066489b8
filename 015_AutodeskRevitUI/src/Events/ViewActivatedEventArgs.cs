using System.Runtime.CompilerServices;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.UI.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// Provides data for the ViewActivated event.  
    /// </summary>
    public class ViewActivatedEventArgs : Autodesk.Revit.DB.Events.RevitAPIPostDocEventArgs
    {
        /// <summary>
        /// This uses the post-document base; a proxy of another type reaches it as null.
        /// </summary>
        internal ViewActivatedEventArgs(object proxy)
            : base(proxy as ViewActivatedEventArgsProxy)
        { }

        /// <summary>
        /// Returns null when the stored proxy is not a ViewActivatedEventArgsProxy.
        /// </summary>
        internal ViewActivatedEventArgsProxy getProxyAsViewActivatedEventArgsProxy()
        {
            return this.getProxy() as ViewActivatedEventArgsProxy;
        }

        /// <summary>
        /// The view active before this one; null when no view was active.
        /// </summary>
        public View PreviousActiveView => getProxyAsViewActivatedEventArgsProxy().PreviousActiveView;

        /// <summary>
        /// The view that has just become active.
        /// </summary>
        public View CurrentActiveView => getProxyAsViewActivatedEventArgsProxy().CurrentActiveView;
    }
}
