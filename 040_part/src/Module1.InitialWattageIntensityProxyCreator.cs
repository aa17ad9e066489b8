/*
 * Wraps a native InitialWattageIntensity pointer in a new InitialWattageIntensityProxy and
 * forwards the owned flag as received.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Lighting;
internal unsafe partial class Module1
{
    internal static object InitialWattageIntensityProxy_InitialWattageIntensity_Creator(InitialWattageIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialWattageIntensityProxy(pNativeObj, owned);
    }
}
