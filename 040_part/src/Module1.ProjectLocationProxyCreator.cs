/*
 * Builds a ProjectLocationProxy around a native GeoLocation pointer and passes the owned flag
 * through as given.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object ProjectLocationProxy_GeoLocation_Creator(GeoLocation* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ProjectLocationProxy(pNativeObj, owned);
    }
}
