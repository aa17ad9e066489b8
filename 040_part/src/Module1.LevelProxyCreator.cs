/*
 * Creates a LevelProxy for a native Level pointer and hands the owned flag straight to the proxy.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object LevelProxy_Level_Creator(Level* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LevelProxy(pNativeObj, owned);
    }
}
