/*
 * Creates an InitialIlluminanceIntensityProxy for a native InitialIlluminanceIntensity pointer and
 * forwards owned unchanged to the proxy's constructor.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Lighting;
internal unsafe partial class Module1
{
    internal static object InitialIlluminanceIntensityProxy_InitialIlluminanceIntensity_Creator(InitialIlluminanceIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialIlluminanceIntensityProxy(pNativeObj, owned);
    }
}
