// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.UI.Selection: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.UI.Selection
{
    public partial class SelectionProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe SelectionProxy(void* native, bool owned) : base(native, owned) { }
        public SelectionProxy() { }
    }
}
