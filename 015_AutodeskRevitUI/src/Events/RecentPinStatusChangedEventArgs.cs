/*
 * Wraps a host proxy object as the data for the pin status change event, and returns it to
 * internal code as its typed proxy.
 */
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.UI.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// Provides data for the PinStatusChanged event.
    /// </summary>
    public class RecentPinStatusChangedEventArgs : Autodesk.Revit.DB.Events.RevitAPISingleEventArgs
    {
        /// <summary>
        /// The cast uses as, so a proxy of another type is handed to the base as null.
        /// </summary>
        internal RecentPinStatusChangedEventArgs(object proxy)
            : base(proxy as RecentPinStatusChangedEventArgsProxy)
        { }

        internal RecentPinStatusChangedEventArgsProxy getProxyAsRecentPinStatusChangedEventArgsProxy()
        {
            return this.getProxy() as RecentPinStatusChangedEventArgsProxy;
        }
    }
}
