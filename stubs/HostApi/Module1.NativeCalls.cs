// Stand-in for the host's native functions that Module1's copies call. The stand-in makes no
// native objects, so destroying or freeing one has nothing to do; memory copies, allocations
// and locks do their work.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.UI;

internal unsafe partial class Module1
{
    private static readonly object s_criticalSection = new object();

    internal static void delete(void* p, ulong size) { }
    /// <summary>
    /// The pointer is ignored, so every critical section shares the one monitor, unlike Win32
    /// EnterCriticalSection, which locks only the section it is given; a thread inside any section
    /// blocks other threads from entering every other section, and both LeaveCriticalSection
    /// overloads release that same monitor.
    /// </summary>
    internal static void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs) => Monitor.Enter(s_criticalSection);
    internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs) => Monitor.Exit(s_criticalSection);
    internal static void LeaveCriticalSection(long cs) => Monitor.Exit(s_criticalSection);
    internal static void* MemAlloc(ulong count, ulong size, long flags) => (void*)Marshal.AllocHGlobal((IntPtr)(long)(count * size));
    internal static void* MemAllocDebug(ulong count, ulong size, long flags, sbyte* file, int line) => MemAlloc(count, size, flags);
    internal static void MemFree(void* p) { if (p != null) Marshal.FreeHGlobal((IntPtr)p); }
    internal static void pmb(void* to, ulong toSize, void* from, ulong fromSize) => Buffer.MemoryCopy(from, to, toSize, fromSize);
    internal static char* psl(AString* s) => *(char**)s;
    internal static void ControlledDocAccessLink_Assign(ControlledDocAccessLink* to, ControlledDocAccessLink* from) => *(long*)to = *(long*)from;

    // Native to managed: a proxy that does not own the native object, or null for a null pointer.
    internal static void lzt(DimensionEqualityLabelFormatting* n, ref DimensionEqualityLabelFormattingProxy m) => m = n == null ? null : new DimensionEqualityLabelFormattingProxy(n, false);
    internal static void mbv(ExternalDataManagerCommand* n, ref ExternalDataManagerCommandProxy m) => m = n == null ? null : new ExternalDataManagerCommandProxy(n, false);
    internal static void ltt(FolderItemInfo* n, ref FolderItemInfoProxy m) => m = n == null ? null : new FolderItemInfoProxy(n, false);
    internal static void lvi(ForgeTypeId* n, ref ForgeTypeIdProxy m) => m = n == null ? null : new ForgeTypeIdProxy(n, false);
    internal static void lvn(long n, ref ICustomFieldPropertiesBase m) => m = null;
    internal static void AStructuralConnectionMatchTypeProxyTypeConverterTypeConverter_ManagedToNative(StructuralConnectionMatchType* n, ref Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionMatchTypeProxy m) =>
        m = n == null ? null : new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionMatchTypeProxy(n, false);

    // Destructors and deleters of native objects.
    internal static void pzv(void* h) { }
    internal static void pzw(void* h) { }
    internal static void rjl(void* h) { }
    internal static void pxe(void* h) { }
    internal static void pun(void* h) { }
    internal static void qaf(void* h) { }
    internal static void pxk(void* h) { }
    internal static void rvm(void* h) { }
    internal static void rvl(void* h) { }
    internal static void pxn(void* h) { }
    internal static void pxr(void* h) { }
    internal static void rsm(void* h) { }
    internal static void pyl(void* h) { }
    internal static void pyk(void* h) { }
    internal static void pym(void* h) { }
    internal static void pyn(void* h) { }
    internal static void pyo(void* h) { }
    internal static void pyp(void* h) { }
    internal static void pyq(void* h) { }
    internal static void qah(void* h) { }
    internal static void DeleteProxyLink(void* h) { }
    internal static void DeleteSteelElementCell(void* h) { }
    internal static void DeleteConnectionInputPointInfo(void* h) { }
    internal static void DestroyValueHolderBase(void* h) { }
    internal static void DestroyImageTypeOptions(void* h) { }
    internal static void DestroyLinkLoadResult(void* h) { }
    internal static void DestroyLeader(void* h) { }
    internal static void DestroyExternalDataManagerUtils(void* h) { }
    internal static void DestroyExternalDataManagerCommand(void* h) { }
    internal static void ReleaseLinkLoadResultMemory(void* h) { }
    internal static void ReleaseLeaderMemory(void* h) { }
    internal static void SteelElementCell_Destructor(void* h) { }
    internal static void StructuralConnectionTypeInfoData_Destructor(void* h) { }
    internal static void StructuralConnectionMatchType_Destructor(void* h) { }
    internal static void StructuralConnectionsProviderData_Destructor(void* h) { }
    internal static void StructuralConnectionsProviderRegistry_Destructor(void* h) { }
    internal static void ConnectionInputPointInfo_Destructor(void* h) { }
    internal static void ModifyConnectionParametersServiceData_Destructor(void* h) { }
    internal static void ModifyConnectionRangesServiceData_Destructor(void* h) { }
}
