/*
 * Wraps a native ImageSymbol pointer in a new ImageTypeProxy and forwards the owned flag
 * unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object ImageTypeProxy_ImageSymbol_Creator(ImageSymbol* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ImageTypeProxy(pNativeObj, owned);
    }
}
