/*
 * Wraps a native LevelAssociationCell pointer in a new LevelAssociationDataProxy and forwards
 * owned unchanged to its constructor.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object LevelAssociationDataProxy_LevelAssociationCell_Creator(LevelAssociationCell* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LevelAssociationDataProxy(pNativeObj, owned);
    }
}
