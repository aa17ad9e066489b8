/*
 * Writes the native STLImportOptions pointer behind an STLImportOptionsProxy into nativeObj. When
 * the proxy is null, convParam chooses between no write, zero, or an exception.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
internal unsafe partial class Module1
{
    internal static void STLImportOptionsManagedToNative(STLImportOptionsProxy managedObj, STLImportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            // If convParam is null, a null proxy returns immediately, and the caller's slot keeps
            // its prior contents.
            if (convParam == null)
                return;
            if (convParam.Option != ManagedProxyToNativeOption.UsePointerAsNull)
                throw new ArgumentNullExceptionProxy((FunctionIdProxy)new FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Revit\RevitDBAPI\inc\APISTLImportOptionsProxyTypeConverter.h", 76, "APISTLImportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            *(long*)nativeObj = 0L;
        }
        else
            *(long*)nativeObj = managedObj.getNativeObjectAsSTLImportOptions();
    }
}
