/*
 * Converts ScheduleField pointers to proxies and back. Native-to-managed maps null to null and
 * otherwise wraps the pointer; managed-to-native unwraps the proxy into the caller's 64-bit slot
 * and uses convParam for a null proxy.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
internal unsafe partial class Module1
{
    internal static void ScheduleFieldNativeToManaged(ScheduleField* nativeObj, ref ScheduleFieldProxy managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new ScheduleFieldProxy(nativeObj, false);
    }
    internal static void ScheduleFieldManagedToNative(ScheduleFieldProxy managedObj, ScheduleField** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
                return;
            if (convParam.Option != ManagedProxyToNativeOption.UsePointerAsNull)
                throw new ArgumentNullExceptionProxy((FunctionIdProxy)new FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Essentials\EssentialsDBAPI\inc\APIScheduleFieldProxyTypeConverter.h", 72, "APIScheduleFieldProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            *(long*)nativeObj = 0L;
        }
        else
            *(long*)nativeObj = managedObj.getNativeObjectAsScheduleField();
    }
}
