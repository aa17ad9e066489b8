/*
 * Writes the native GeoSite pointer behind a SiteLocationProxy into nativeObj. A null proxy leads
 * to no write, zero, or an exception, depending on convParam.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
internal unsafe partial class Module1
{
    internal static void SiteLocationManagedToNative(SiteLocationProxy managedObj, GeoSite** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            // Without convParam, a null proxy returns early and leaves *nativeObj as the caller
            // set it.
            if (convParam == null)
                return;
            if (convParam.Option != ManagedProxyToNativeOption.UsePointerAsNull)
                throw new ArgumentNullExceptionProxy((FunctionIdProxy)new FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Essentials\EssentialsDBAPI\inc\APIGeoSiteProxyTypeConverter.h", 76, "APIGeoSiteProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            *(long*)nativeObj = 0L;
        }
        else
            *(long*)nativeObj = managedObj.getNativeObjectAsGeoSite();
    }
}
