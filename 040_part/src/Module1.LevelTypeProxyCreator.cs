/*
 * Wraps a native LevelAttributes pointer in a new LevelTypeProxy and passes the owned flag through
 * unchanged.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object LevelTypeProxy_LevelAttributes_Creator(LevelAttributes* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LevelTypeProxy(pNativeObj, owned);
    }
}
