/*
 * Wraps a native InitialFluxIntensity pointer in a new InitialFluxIntensityProxy and passes the
 * owned flag through as given.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Lighting;
internal unsafe partial class Module1
{
    internal static object InitialFluxIntensityProxy_InitialFluxIntensity_Creator(InitialFluxIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialFluxIntensityProxy(pNativeObj, owned);
    }
}
