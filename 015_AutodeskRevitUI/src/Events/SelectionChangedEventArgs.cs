using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.UI.Events;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// Provides data for the SelectionChanged event.  Used to indicate selection changes
    /// </summary>
    public class SelectionChangedEventArgs : Autodesk.Revit.DB.Events.RevitAPISingleEventArgs
    {
        /// <summary>
        /// The as-cast hands null to the base for a proxy of another type.
        /// </summary>
        internal SelectionChangedEventArgs(object proxy)
            : base(proxy as SelectionChangedEventArgsProxy)
        { }

        /// <summary>
        /// Returns null when the stored proxy is not a SelectionChangedEventArgsProxy.
        /// </summary>
        internal SelectionChangedEventArgsProxy getProxyAsSelectionChangedEventArgsProxy()
        {
            return this.getProxy() as SelectionChangedEventArgsProxy;
        }
    }
}
