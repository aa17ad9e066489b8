// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.Internal: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.Internal
{
    public partial class CustomInitialColorProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe CustomInitialColorProxy(void* native, bool owned) : base(native, owned) { }
        public CustomInitialColorProxy() { }
    }
}
