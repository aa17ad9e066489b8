// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.DB.Analysis: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
    public partial class HVACLoadBuildingTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe HVACLoadBuildingTypeProxy(void* native, bool owned) : base(native, owned) { }
        public HVACLoadBuildingTypeProxy() { }
    }
    public partial class HVACLoadSpaceTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe HVACLoadSpaceTypeProxy(void* native, bool owned) : base(native, owned) { }
        public HVACLoadSpaceTypeProxy() { }
    }
    public partial class HVACLoadTypeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe HVACLoadTypeProxy(void* native, bool owned) : base(native, owned) { }
        public HVACLoadTypeProxy() { }
    }
}
