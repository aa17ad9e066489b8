// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.DB.Structure.StructuralSections: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
    public partial class StructuralElementDefinitionDataProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralElementDefinitionDataProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralElementDefinitionDataProxy() { }
    }
    public partial class StructuralSectionCParallelFlangeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralSectionCParallelFlangeProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralSectionCParallelFlangeProxy() { }
    }
    public partial class StructuralSectionCProfileProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralSectionCProfileProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralSectionCProfileProxy() { }
    }
    public partial class StructuralSectionCProfileWithFoldProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralSectionCProfileWithFoldProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralSectionCProfileWithFoldProxy() { }
    }
    public partial class StructuralSectionCProfileWithLipsProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralSectionCProfileWithLipsProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralSectionCProfileWithLipsProxy() { }
    }
    public partial class StructuralSectionCSlopedFlangeProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralSectionCSlopedFlangeProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralSectionCSlopedFlangeProxy() { }
    }
    public partial class StructuralSectionColdFormedProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe StructuralSectionColdFormedProxy(void* native, bool owned) : base(native, owned) { }
        public StructuralSectionColdFormedProxy() { }
    }
}
