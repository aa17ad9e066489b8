/*
 * Wraps a native FilledRegionAttributes pointer in a new FilledRegionTypeProxy and forwards the
 * owned flag unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object FilledRegionTypeProxy_FilledRegionAttributes_Creator(FilledRegionAttributes* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FilledRegionTypeProxy(pNativeObj, owned);
    }
}
