/*
 * Wraps a native GridChain pointer in a new MultiSegmentGridProxy and forwards the one-byte owned
 * flag unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object MultiSegmentGridProxy_GridChain_Creator(GridChain* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new MultiSegmentGridProxy(pNativeObj, owned);
    }
}
