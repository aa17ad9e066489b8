/*
 * Creates an InsertableObjectProxy from a native InsertableObj pointer, reinterpreted as
 * ElementType*, and passes owned through.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
internal unsafe partial class Module1
{
    internal static object InsertableObjectProxy_InsertableObj_Creator(InsertableObj* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InsertableObjectProxy((ElementType*)pNativeObj, owned);
    }
}
