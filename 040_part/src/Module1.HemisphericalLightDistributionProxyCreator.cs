/*
 * Builds a HemisphericalLightDistributionProxy for a native HemisphericalLightDistribution pointer
 * and hands the owned flag straight to the new proxy.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Lighting;
internal unsafe partial class Module1
{
    internal static object HemisphericalLightDistributionProxy_HemisphericalLightDistribution_Creator(HemisphericalLightDistribution* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new HemisphericalLightDistributionProxy(pNativeObj, owned);
    }
}
