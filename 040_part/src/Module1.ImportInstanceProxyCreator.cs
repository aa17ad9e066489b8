/*
 * Creates an ImportInstanceProxy around a native ImportInstance pointer and passes the one-byte
 * owned flag through.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object ImportInstanceProxy_ImportInstance_Creator(ImportInstance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ImportInstanceProxy(pNativeObj, owned);
    }
}
