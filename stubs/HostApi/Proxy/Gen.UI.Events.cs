// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.UI.Events: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.UI.Events
{
    public partial class DockableFrameVisibilityChangedEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe DockableFrameVisibilityChangedEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public DockableFrameVisibilityChangedEventArgsProxy() { }
    }
    public partial class FabricationPartBrowserChangedEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe FabricationPartBrowserChangedEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public FabricationPartBrowserChangedEventArgsProxy() { }
    }
    public partial class FormulaEditingEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe FormulaEditingEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public FormulaEditingEventArgsProxy() { }
    }
    public partial class IdlingEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe IdlingEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public IdlingEventArgsProxy() { }
    }
    public partial class ProjectVisibilityOptionsChangedEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe ProjectVisibilityOptionsChangedEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public ProjectVisibilityOptionsChangedEventArgsProxy() { }
    }
    public partial class RecentPinStatusChangedEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe RecentPinStatusChangedEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public RecentPinStatusChangedEventArgsProxy() { }
    }
    public partial class SelectionChangedEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe SelectionChangedEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public SelectionChangedEventArgsProxy() { }
    }
    public partial class ThemeChangedEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe ThemeChangedEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public ThemeChangedEventArgsProxy() { }
    }
    public partial class TransferredProjectStandardsEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe TransferredProjectStandardsEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public TransferredProjectStandardsEventArgsProxy() { }
    }
    public partial class TransferringProjectStandardsEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe TransferringProjectStandardsEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public TransferringProjectStandardsEventArgsProxy() { }
    }
    public partial class UserInterfaceOptionsChangedEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe UserInterfaceOptionsChangedEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public UserInterfaceOptionsChangedEventArgsProxy() { }
    }
    public partial class ViewActivatedEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe ViewActivatedEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public ViewActivatedEventArgsProxy() { }
    }
    public partial class ViewActivatingEventArgsProxy : Autodesk.Revit.Proxy.EventArgsProxy
    {
        internal unsafe ViewActivatingEventArgsProxy(void* native, bool owned) : base(native, owned) { }
        public ViewActivatingEventArgsProxy() { }
    }
}
