/*
 * Wraps a host proxy object as the data for the UserInterfaceOptionsChanged event, and returns it
 * to internal code as its typed proxy.
 */
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Proxy.UI.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// Provides data for the UserInterfaceOptionsChanged event.
    /// </summary>
    public class UserInterfaceOptionsChangedEventArgs : Autodesk.Revit.DB.Events.RevitAPISingleEventArgs
    {
        internal UserInterfaceOptionsChangedEventArgs(object proxy)
            : base(proxy as UserInterfaceOptionsChangedEventArgsProxy)
        { }

        /// <summary>
        /// Returns null whenever the stored proxy is not a
        /// UserInterfaceOptionsChangedEventArgsProxy, because the cast uses as.
        /// </summary>
        internal UserInterfaceOptionsChangedEventArgsProxy getProxyAsUserInterfaceOptionsChangedEventArgsProxy()
        {
            return this.getProxy() as UserInterfaceOptionsChangedEventArgsProxy;
        }
    }
}
