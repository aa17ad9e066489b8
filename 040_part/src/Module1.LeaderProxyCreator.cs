/*
 * Builds a LeaderProxy around a native Leader pointer and passes the one-byte owned flag through.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object LeaderProxy_Leader_Creator(Leader* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LeaderProxy(pNativeObj, owned);
    }
}
