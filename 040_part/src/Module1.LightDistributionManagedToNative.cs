/*
 * Unwraps a LightDistributionProxy into the native LightDistribution pointer it holds and writes
 * that pointer into the caller's slot as a 64-bit value. convParam governs what a null proxy
 * yields.
 */
using Autodesk.Revit.Proxy.DB.Lighting;
using Autodesk.Revit.Proxy.Exceptions;
internal unsafe partial class Module1
{
    internal static void LightDistributionManagedToNative(LightDistributionProxy managedObj, LightDistribution** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
                return;
            // Any option other than UsePointerAsNull rejects a null proxy by throwing
            // ArgumentNullExceptionProxy; UsePointerAsNull stores zero instead.
            if (convParam.Option != ManagedProxyToNativeOption.UsePointerAsNull)
                throw new ArgumentNullExceptionProxy((FunctionIdProxy)new FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Essentials\EssentialsDBAPI\inc\APILightDistributionProxyTypeConverter.h", 76, "APILightDistributionProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            *(long*)nativeObj = 0L;
        }
        else
            *(long*)nativeObj = managedObj.getNativeObjectAsLightDistribution();
    }
}
