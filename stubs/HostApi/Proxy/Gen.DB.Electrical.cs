// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.DB.Electrical: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.DB.Electrical
{
    public partial class AreaBasedLoadBoundaryLineDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe AreaBasedLoadBoundaryLineDataProxy(void* native, bool owned) : base(native, owned) { }
        public AreaBasedLoadBoundaryLineDataProxy() { }
    }
}
