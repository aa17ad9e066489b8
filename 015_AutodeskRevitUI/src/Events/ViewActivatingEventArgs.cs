using System.Runtime.CompilerServices;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.UI.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// Provides data for the ViewActivating event.  
    /// </summary>
    public class ViewActivatingEventArgs : Autodesk.Revit.DB.Events.RevitAPIPreDocEventArgs
    {
        /// <summary>
        /// This uses the pre-document base; a proxy of another type reaches it as null.
        /// </summary>
        internal ViewActivatingEventArgs(object proxy)
            : base(proxy as ViewActivatingEventArgsProxy)
        { }

        /// <summary>
        /// Returns null when the stored proxy is not a ViewActivatingEventArgsProxy.
        /// </summary>
        internal ViewActivatingEventArgsProxy getProxyAsViewActivatingEventArgsProxy()
        {
            return this.getProxy() as ViewActivatingEventArgsProxy;
        }

        /// <summary>
        /// The view active now, before the change.
        /// </summary>
        public View CurrentActiveView => getProxyAsViewActivatingEventArgsProxy().CurrentActiveView;

        /// <summary>
        /// The view about to become active.
        /// </summary>
        public View NewActiveView => getProxyAsViewActivatingEventArgsProxy().NewActiveView;
    }
}
