/*
 * Wraps a native HVACLoadTypeElem pointer in a new HVACLoadTypeProxy and forwards the one-byte
 * owned flag.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Analysis;
internal unsafe partial class Module1
{
    internal static object HVACLoadTypeProxy_HVACLoadTypeElem_Creator(HVACLoadTypeElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new HVACLoadTypeProxy(pNativeObj, owned);
    }
}
