/*
 * Writes the native Grid pointer held by a GridProxy into nativeObj. When the proxy is null,
 * convParam decides between no write, zero, or an exception.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
internal unsafe partial class Module1
{
    internal static void GridManagedToNative(GridProxy managedObj, Grid** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            // Without convParam, a null proxy simply returns and leaves *nativeObj unchanged.
            if (convParam == null)
                return;
            if (convParam.Option != ManagedProxyToNativeOption.UsePointerAsNull)
                throw new ArgumentNullExceptionProxy((FunctionIdProxy)new FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Essentials\EssentialsDBAPI\inc\APIGridProxyTypeConverter.h", 76, "APIGridProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            *(long*)nativeObj = 0L;
        }
        else
            *(long*)nativeObj = managedObj.getNativeObjectAsGrid();
    }
}
