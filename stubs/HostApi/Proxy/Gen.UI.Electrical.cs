// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.UI.Electrical: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.UI.Electrical
{
    public partial class ElectricalAnalyticalLoadCombinationUIDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ElectricalAnalyticalLoadCombinationUIDataProxy(void* native, bool owned) : base(native, owned) { }
        public ElectricalAnalyticalLoadCombinationUIDataProxy() { }
    }
}
