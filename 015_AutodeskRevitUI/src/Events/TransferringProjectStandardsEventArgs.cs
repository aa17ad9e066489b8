/*
 * Wraps a host proxy object as document pre-event data for TransferringProjectStandards, and
 * returns it to internal code as its typed proxy.
 */
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// Provides data for the TransferringProjectStandards event.
    /// </summary>
    public class TransferringProjectStandardsEventArgs : RevitAPIPreDocEventArgs
    {
        /// <summary>
        /// Because the cast uses as, a proxy of any other type reaches the base constructor as
        /// null.
        /// </summary>
        internal TransferringProjectStandardsEventArgs(object proxy)
            : base(proxy as Proxy.UI.Events.TransferringProjectStandardsEventArgsProxy)
        { }

        internal Proxy.UI.Events.TransferringProjectStandardsEventArgsProxy getProxyAsTransferringProjectStandardsEventArgsProxy()
        {
            return this.getProxy() as Proxy.UI.Events.TransferringProjectStandardsEventArgsProxy;
        }
    }
}
