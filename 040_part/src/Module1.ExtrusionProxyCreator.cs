/*
 * Wraps a native ExtrusionElem pointer in a new ExtrusionProxy and passes the one-byte owned flag
 * through unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object ExtrusionProxy_ExtrusionElem_Creator(ExtrusionElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ExtrusionProxy(pNativeObj, owned);
    }
}
