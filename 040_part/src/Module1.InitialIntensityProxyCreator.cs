/*
 * Wraps a native InitialIntensity pointer in a new InitialIntensityProxy and passes the owned flag
 * through unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Lighting;
internal unsafe partial class Module1
{
    internal static object InitialIntensityProxy_InitialIntensity_Creator(InitialIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialIntensityProxy(pNativeObj, owned);
    }
}
