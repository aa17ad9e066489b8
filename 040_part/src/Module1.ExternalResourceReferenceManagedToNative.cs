/*
 * Converts an ExternalResourceReferenceProxy to the native ExternalResourceReference pointer it
 * wraps and stores that pointer through nativeObj as a 64-bit value. A null proxy is resolved by
 * convParam.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
internal unsafe partial class Module1
{
    internal static void ExternalResourceReferenceManagedToNative(ExternalResourceReferenceProxy managedObj, ExternalResourceReference** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
                return;
            // A null proxy throws ArgumentNullExceptionProxy unless the option is
            // UsePointerAsNull, in which case a zero pointer is written instead.
            if (convParam.Option != ManagedProxyToNativeOption.UsePointerAsNull)
                throw new ArgumentNullExceptionProxy((FunctionIdProxy)new FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Revit\RevitDBAPI\inc\APIExternalResourceReferenceProxyTypeConverter.h", 80, "APIExternalResourceReferenceProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            *(long*)nativeObj = 0L;
        }
        else
            *(long*)nativeObj = managedObj.getNativeObjectAsExternalResourceReference();
    }
}
