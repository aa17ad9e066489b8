using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.UI.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// Provides data for the Idling event.
    /// </summary>
    public class IdlingEventArgs : Autodesk.Revit.DB.Events.RevitAPIPreEventArgs
    {
        /// <summary>
        /// A proxy of another type reaches the base as null.
        /// </summary>
        internal IdlingEventArgs(object proxy)
            : base(proxy as IdlingEventArgsProxy)
        { }

        /// <summary>
        /// Returns null when the stored proxy is not an IdlingEventArgsProxy.
        /// </summary>
        internal IdlingEventArgsProxy getProxyAsIdlingEventArgsProxy()
        {
            return this.getProxy() as IdlingEventArgsProxy;
        }

        /// <summary>
        /// Asks the host to raise the next Idling event without waiting for user activity.
        /// </summary>
        public void SetRaiseWithoutDelay()
        {
            getProxyAsIdlingEventArgsProxy().RaiseWithoutDelay = true;
        }
    }
}
