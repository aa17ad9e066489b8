// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.DB.Structure: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    public partial class ModifyConnectionParametersServiceDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ModifyConnectionParametersServiceDataProxy(void* native, bool owned) : base(native, owned) { }
        public ModifyConnectionParametersServiceDataProxy() { }
        public long getNativeObjectAsModifyConnectionParametersServiceData() => 0L;
    }
    public partial class ModifyConnectionRangesServiceDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ModifyConnectionRangesServiceDataProxy(void* native, bool owned) : base(native, owned) { }
        public ModifyConnectionRangesServiceDataProxy() { }
        public long getNativeObjectAsModifyConnectionRangesServiceData() => 0L;
    }
    public partial class StructuralConnectionApprovalTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralConnectionApprovalTypeProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralConnectionApprovalTypeProxy() { }
    }
    public partial class StructuralConnectionHandlerProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralConnectionHandlerProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralConnectionHandlerProxy() { }
        public long getNativeObjectAsStructuralConnectionHandler() => 0L;
    }
    public partial class StructuralConnectionHandlerTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralConnectionHandlerTypeProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralConnectionHandlerTypeProxy() { }
    }
    public partial class StructuralConnectionMatchTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralConnectionMatchTypeProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralConnectionMatchTypeProxy() { }
        public long getNativeObjectAsStructuralConnectionMatchType() => 0L;
    }
    public partial class StructuralConnectionSettingsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralConnectionSettingsProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralConnectionSettingsProxy() { }
    }
    public partial class StructuralConnectionTypeInfoDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralConnectionTypeInfoDataProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralConnectionTypeInfoDataProxy() { }
        public long getNativeObjectAsStructuralConnectionTypeInfoData() => 0L;
    }
    public partial class StructuralConnectionTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralConnectionTypeProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralConnectionTypeProxy() { }
    }
    public partial class StructuralConnectionsProviderDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralConnectionsProviderDataProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralConnectionsProviderDataProxy() { }
        public long getNativeObjectAsStructuralConnectionsProviderData() => 0L;
    }
    public partial class StructuralConnectionsProviderRegistryProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralConnectionsProviderRegistryProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralConnectionsProviderRegistryProxy() { }
    }
    public partial class StructuralSectionsServiceDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralSectionsServiceDataProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralSectionsServiceDataProxy() { }
        public long getNativeObjectAsStructuralSectionsServiceData() => 0L;
    }
}
