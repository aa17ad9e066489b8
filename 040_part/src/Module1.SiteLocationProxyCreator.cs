/*
 * Wraps a native GeoSite pointer in a new SiteLocationProxy and forwards the one-byte owned flag
 * unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object SiteLocationProxy_GeoSite_Creator(GeoSite* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new SiteLocationProxy(pNativeObj, owned);
    }
}
