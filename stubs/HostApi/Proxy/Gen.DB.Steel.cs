// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.DB.Steel: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.DB.Steel
{
    public partial class SteelElementPropertiesProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe SteelElementPropertiesProxy(void* native, bool owned) : base(native, owned) { }
        public SteelElementPropertiesProxy() { }
    }
    public partial class SteelProxyElementProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe SteelProxyElementProxy(void* native, bool owned) : base(native, owned) { }
        public SteelProxyElementProxy() { }
    }
}
