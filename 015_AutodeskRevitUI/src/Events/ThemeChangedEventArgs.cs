/*
 * Wraps a host proxy object as the data for the ThemeChanged event, and returns it to internal
 * code as its typed proxy.
 */
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Proxy.UI.Events;

namespace Autodesk.Revit.UI.Events
{    
    /// <summary>
    /// Provides data for the ThemeChanged event.  
    /// </summary>
    public class ThemeChangedEventArgs : Autodesk.Revit.DB.Events.RevitAPISingleEventArgs
    {
        internal ThemeChangedEventArgs(object proxy)
            : base(proxy as ThemeChangedEventArgsProxy)
        { }

        /// <summary>
        /// Returns null if the stored proxy is of another type, because the cast uses as.
        /// </summary>
        internal ThemeChangedEventArgsProxy getProxyAsThemeChangedEventArgsProxy()
        {
            return this.getProxy() as ThemeChangedEventArgsProxy;
        }
    }
}
