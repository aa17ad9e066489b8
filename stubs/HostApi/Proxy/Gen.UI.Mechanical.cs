// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.UI.Mechanical: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.UI.Mechanical
{
    public partial class DuctFittingAndAccessoryPressureDropUIDataItemProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DuctFittingAndAccessoryPressureDropUIDataItemProxy(void* native, bool owned) : base(native, owned) { }
        public DuctFittingAndAccessoryPressureDropUIDataItemProxy() { }
    }
    public partial class DuctFittingAndAccessoryPressureDropUIDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DuctFittingAndAccessoryPressureDropUIDataProxy(void* native, bool owned) : base(native, owned) { }
        public DuctFittingAndAccessoryPressureDropUIDataProxy() { }
    }
}
