/*
 * Wraps a host proxy object as the data for the TransferredProjectStandards event, and returns it
 * to internal code as its typed proxy.
 */
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// Provides data for the TransferredProjectStandards event.
    /// </summary>
    public class TransferredProjectStandardsEventArgs : RevitAPISingleEventArgs
    {
        /// <summary>
        /// Because the cast uses as, a proxy of any other type reaches the base constructor as
        /// null.
        /// </summary>
        internal TransferredProjectStandardsEventArgs(object proxy)
            : base(proxy as Proxy.UI.Events.TransferredProjectStandardsEventArgsProxy)
        { }

        internal Proxy.UI.Events.TransferredProjectStandardsEventArgsProxy getProxyAsTransferredProjectStandardsEventArgsProxy()
        {
            return this.getProxy() as Proxy.UI.Events.TransferredProjectStandardsEventArgsProxy;
        }
    }
}
