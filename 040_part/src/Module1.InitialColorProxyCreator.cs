/*
 * Builds an InitialColorProxy around a native InitialColor pointer and forwards the one-byte owned
 * flag unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Lighting;
internal unsafe partial class Module1
{
    internal static object InitialColorProxy_InitialColor_Creator(InitialColor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialColorProxy(pNativeObj, owned);
    }
}
