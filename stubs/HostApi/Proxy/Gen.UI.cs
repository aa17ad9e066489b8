// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.UI: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.UI
{
    public partial class AddLinkDialogProxy : Autodesk.Revit.Proxy.UI.FileDialogProxy
    {
        internal unsafe AddLinkDialogProxy(void* native, bool owned) : base(native, owned) { }
        public AddLinkDialogProxy() { }
    }
    public partial class ColorSelectionDialogProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ColorSelectionDialogProxy(void* native, bool owned) : base(native, owned) { }
        public ColorSelectionDialogProxy() { }
    }
    public partial class DoubleClickOptionsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe DoubleClickOptionsProxy(void* native, bool owned) : base(native, owned) { }
        public DoubleClickOptionsProxy() { }
    }
    public partial class ExternalDataManagerCommandProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ExternalDataManagerCommandProxy(void* native, bool owned) : base(native, owned) { }
        public ExternalDataManagerCommandProxy() { }
        public long getNativeObjectAsExternalDataManagerCommand() => 0L;
    }
    public partial class ExternalDataManagerUtilsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe ExternalDataManagerUtilsProxy(void* native, bool owned) : base(native, owned) { }
        public ExternalDataManagerUtilsProxy() { }
    }
    public partial class FileDialogProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe FileDialogProxy(void* native, bool owned) : base(native, owned) { }
        public FileDialogProxy() { }
    }
    public partial class RevitCommandIdProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe RevitCommandIdProxy(void* native, bool owned) : base(native, owned) { }
        public RevitCommandIdProxy() { }
    }
}
