/*
 * Unwraps an ImagePlacementOptionsProxy into its native ImagePlacementOptions pointer and stores
 * that pointer in the caller's slot as a 64-bit value. A null proxy follows the rule set by
 * convParam.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
internal unsafe partial class Module1
{
    internal static void ImagePlacementOptionsManagedToNative(ImagePlacementOptionsProxy managedObj, ImagePlacementOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
                return;
            // Every option except UsePointerAsNull turns a null proxy into
            // ArgumentNullExceptionProxy naming convParam.ArgName; UsePointerAsNull writes zero.
            if (convParam.Option != ManagedProxyToNativeOption.UsePointerAsNull)
                throw new ArgumentNullExceptionProxy((FunctionIdProxy)new FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Essentials\EssentialsDBAPI\inc\APIImagePlacementOptionsProxyTypeConverter.h", 80, "APIImagePlacementOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            *(long*)nativeObj = 0L;
        }
        else
            *(long*)nativeObj = managedObj.getNativeObjectAsImagePlacementOptions();
    }
}
