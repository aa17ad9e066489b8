/*
 * Wraps a native GenSweep pointer in a new GenericFormProxy and passes the one-byte owned flag
 * through.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object GenericFormProxy_GenSweep_Creator(GenSweep* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new GenericFormProxy(pNativeObj, owned);
    }
}
