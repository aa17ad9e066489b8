/*
 * Builds a GridTypeProxy from a native GridAttributes pointer and passes the one-byte owned flag
 * through.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object GridTypeProxy_GridAttributes_Creator(GridAttributes* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new GridTypeProxy(pNativeObj, owned);
    }
}
