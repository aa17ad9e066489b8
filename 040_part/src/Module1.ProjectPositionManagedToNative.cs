/*
 * Converts a ProjectPositionProxy to its native ProjectPosition pointer and stores that pointer in
 * nativeObj as a 64-bit value. For a null proxy, convParam decides whether to skip, write zero, or
 * throw.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
internal unsafe partial class Module1
{
    internal static void ProjectPositionManagedToNative(ProjectPositionProxy managedObj, ProjectPosition** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
                return;
            // A null proxy throws ArgumentNullExceptionProxy naming convParam.ArgName unless the
            // option is UsePointerAsNull.
            if (convParam.Option != ManagedProxyToNativeOption.UsePointerAsNull)
                throw new ArgumentNullExceptionProxy((FunctionIdProxy)new FunctionIdProxy(@"F:\Ship24.3.6\2024_px64\Source\Essentials\EssentialsDBAPI\inc\APIProjectPositionProxyTypeConverter.h", 67, "APIProjectPositionProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            *(long*)nativeObj = 0L;
        }
        else
            *(long*)nativeObj = managedObj.getNativeObjectAsProjectPosition();
    }
}
