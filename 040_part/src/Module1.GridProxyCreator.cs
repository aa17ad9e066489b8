/*
 * Wraps a native Grid pointer in a new GridProxy and forwards the owned flag as given.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object GridProxy_Grid_Creator(Grid* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new GridProxy(pNativeObj, owned);
    }
}
