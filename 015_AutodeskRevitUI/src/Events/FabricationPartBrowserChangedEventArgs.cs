using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Proxy.UI.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>
    /// This event is raised when the customization on the fabrication part browser changes.		
    /// </summary>
    public class FabricationPartBrowserChangedEventArgs : Autodesk.Revit.DB.Events.RevitAPISingleEventArgs
    {
        /// <summary>
        /// A proxy of any other type becomes null through the as-cast and reaches the base
        /// unchanged.
        /// </summary>
        internal FabricationPartBrowserChangedEventArgs(object proxy)
            : base(proxy as FabricationPartBrowserChangedEventArgsProxy)
        { }

        /// <summary>
        /// Returns null whenever the stored proxy is not a
        /// FabricationPartBrowserChangedEventArgsProxy.
        /// </summary>
        internal FabricationPartBrowserChangedEventArgsProxy getProxyAsFabricationPartBrowserChangedEventArgsProxy()
        {
            return this.getProxy() as FabricationPartBrowserChangedEventArgsProxy;
        }
    }
}
