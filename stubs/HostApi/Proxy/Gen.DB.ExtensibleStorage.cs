// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.DB.ExtensibleStorage: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.DB.ExtensibleStorage
{
    public partial class EntityProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe EntityProxy(void* native, bool owned) : base(native, owned) { }
        public EntityProxy() { }
        public long getNativeObjectAsESEntity() => 0L;
    }
}
