/*
 * Wraps a host proxy object as the data for the ProjectVisibilityOptionsChanged event, and lets
 * internal code get it back as its typed proxy.
 */
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Proxy.UI.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// Provides data for the ProjectVisibilityOptionsChanged event.
    /// </summary>
    public class ProjectVisibilityOptionsChangedEventArgs : Autodesk.Revit.DB.Events.RevitAPISingleEventArgs
    {
        internal ProjectVisibilityOptionsChangedEventArgs(object proxy)
            : base(proxy as ProjectVisibilityOptionsChangedEventArgsProxy)
        { }

        /// <summary>
        /// Returns null when the stored proxy is not a
        /// ProjectVisibilityOptionsChangedEventArgsProxy, because the cast uses as.
        /// </summary>
        internal ProjectVisibilityOptionsChangedEventArgsProxy getProxyAsProjectVisibilityOptionsChangedEventArgsProxy()
        {
            return this.getProxy() as ProjectVisibilityOptionsChangedEventArgsProxy;
        }
    }
}
