/*
 * Creates an HVACLoadSpaceTypeProxy around a native HVACLoadSpaceTypeElem pointer and passes the
 * owned flag through as given.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Analysis;
internal unsafe partial class Module1
{
    internal static object HVACLoadSpaceTypeProxy_HVACLoadSpaceTypeElem_Creator(HVACLoadSpaceTypeElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new HVACLoadSpaceTypeProxy(pNativeObj, owned);
    }
}
