/*
 * Creates a GeomCombinationProxy around a native FamilyGeomCombination pointer and hands owned
 * straight to its constructor.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object GeomCombinationProxy_FamilyGeomCombination_Creator(FamilyGeomCombination* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new GeomCombinationProxy(pNativeObj, owned);
    }
}
