/*
 * Unwraps an EntityProxy into its native ESEntity pointer and writes it through nativeObj. For a
 * null proxy, convParam chooses between no write, a zero pointer, or an exception.
 */
using Autodesk.Revit.Proxy.DB.ExtensibleStorage;
using Autodesk.Revit.Proxy.Exceptions;
internal unsafe partial class Module1
{
    internal static void EntityManagedToNative(EntityProxy managedObj, ESEntity** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            // A missing convParam skips every null check and every write, so the caller's slot
            // keeps its earlier value.
            if (convParam == null)
                return;
            if (convParam.Option != ManagedProxyToNativeOption.UsePointerAsNull)
                throw new ArgumentNullExceptionProxy((FunctionIdProxy)new FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Foundation\UtilityAPI\inc\APIESEntityProxyTypeConverter.h", 67, "APIESEntityProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            *(long*)nativeObj = 0L;
        }
        else
            *(long*)nativeObj = managedObj.getNativeObjectAsESEntity();
    }
}
