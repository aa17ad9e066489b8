/*
 * Wraps a native IndependentTag pointer in a new IndependentTagProxy and hands owned straight to
 * its constructor.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object IndependentTagProxy_IndependentTag_Creator(IndependentTag* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new IndependentTagProxy(pNativeObj, owned);
    }
}
