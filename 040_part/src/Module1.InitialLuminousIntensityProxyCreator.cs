/*
 * Builds an InitialLuminousIntensityProxy around a native InitialLuminousIntensity pointer and
 * hands the one-byte owned flag straight on.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Lighting;
internal unsafe partial class Module1
{
    internal static object InitialLuminousIntensityProxy_InitialLuminousIntensity_Creator(InitialLuminousIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialLuminousIntensityProxy(pNativeObj, owned);
    }
}
