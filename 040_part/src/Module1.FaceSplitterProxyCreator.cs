/*
 * Builds a new FaceSplitterProxy around the given native FaceSplitter pointer and forwards the
 * owned flag as is.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object FaceSplitterProxy_FaceSplitter_Creator(FaceSplitter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FaceSplitterProxy(pNativeObj, owned);
    }
}
