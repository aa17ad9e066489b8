/*
 * Wraps a native HVACLoadBuildingTypeElem pointer in a new HVACLoadBuildingTypeProxy and forwards
 * owned unchanged to its constructor.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.Analysis;
internal unsafe partial class Module1
{
    internal static object HVACLoadBuildingTypeProxy_HVACLoadBuildingTypeElem_Creator(HVACLoadBuildingTypeElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new HVACLoadBuildingTypeProxy(pNativeObj, owned);
    }
}
