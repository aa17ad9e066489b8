/*
 * Wraps a native ImageInstance pointer in a new ImageInstanceProxy and passes owned through
 * unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object ImageInstanceProxy_ImageInstance_Creator(ImageInstance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ImageInstanceProxy(pNativeObj, owned);
    }
}
