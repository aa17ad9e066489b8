/*
 * Wraps a native Instance pointer in a new InstanceProxy and forwards the owned flag unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object InstanceProxy_Instance_Creator(Instance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InstanceProxy(pNativeObj, owned);
    }
}
