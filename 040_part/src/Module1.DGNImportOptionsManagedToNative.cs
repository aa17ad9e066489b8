/*
 * Writes the native DGNImportOptions pointer held by a managed DGNImportOptionsProxy into the
 * caller's 64-bit slot. The conversion parameter decides what a null proxy produces.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
internal unsafe partial class Module1
{
    internal static void DGNImportOptionsManagedToNative(DGNImportOptionsProxy managedObj, DGNImportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            // With no conversion parameter, a null proxy returns early and leaves *nativeObj
            // exactly as the caller set it.
            if (convParam == null)
                return;
            if (convParam.Option != ManagedProxyToNativeOption.UsePointerAsNull)
                throw new ArgumentNullExceptionProxy((FunctionIdProxy)new FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Revit\RevitDBAPI\inc\APIDGNImportOptionsProxyTypeConverter.h", 76, "APIDGNImportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            *(long*)nativeObj = 0L;
        }
        else
            *(long*)nativeObj = managedObj.getNativeObjectAsDGNImportOptions();
    }
}
