/*
 * Proxy class for an external data type server, built on IExternalServerProxy from a native
 * wrapper.
 */
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Parameters;

namespace Autodesk.Revit.DB
{
    partial class IExternalDataTypeServerProxy : IExternalServerProxy, IExternalDataTypeServer
    {
        /// <summary>
        /// Any other argument type reaches the base as null.
        /// </summary>
        internal IExternalDataTypeServerProxy(object pNativeWrapper)
            : base(pNativeWrapper as IExternalDataTypeServerNativeWrapper)
        {
        }
        /// <summary>
        /// Returns null when the stored object is not an IExternalDataTypeServerNativeWrapper.
        /// </summary>
        internal IExternalDataTypeServerNativeWrapper getProxyAsIExternalDataTypeServerBase() { return getProxy() as IExternalDataTypeServerNativeWrapper; }
    }
}
