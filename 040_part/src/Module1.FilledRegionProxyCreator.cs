/*
 * Creates a FilledRegionProxy for a native FilledRegion pointer and passes owned straight to its
 * constructor.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object FilledRegionProxy_FilledRegion_Creator(FilledRegion* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FilledRegionProxy(pNativeObj, owned);
    }
}
