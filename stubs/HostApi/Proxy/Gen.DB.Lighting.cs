// Stand-in for the host's managed proxies in Autodesk.Revit.Proxy.DB.Lighting: each wraps one native object of the
// host; here they hold no native memory and answer a zero native pointer.
using System;

namespace Autodesk.Revit.Proxy.DB.Lighting
{
    public partial class HemisphericalLightDistributionProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe HemisphericalLightDistributionProxy(void* native, bool owned) : base(native, owned) { }
        public HemisphericalLightDistributionProxy() { }
    }
    public partial class InitialColorProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe InitialColorProxy(void* native, bool owned) : base(native, owned) { }
        public InitialColorProxy() { }
        public long getNativeObjectAsInitialColor() => 0L;
    }
    public partial class InitialFluxIntensityProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe InitialFluxIntensityProxy(void* native, bool owned) : base(native, owned) { }
        public InitialFluxIntensityProxy() { }
    }
    public partial class InitialIlluminanceIntensityProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe InitialIlluminanceIntensityProxy(void* native, bool owned) : base(native, owned) { }
        public InitialIlluminanceIntensityProxy() { }
    }
    public partial class InitialIntensityProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe InitialIntensityProxy(void* native, bool owned) : base(native, owned) { }
        public InitialIntensityProxy() { }
        public long getNativeObjectAsInitialIntensity() => 0L;
    }
    public partial class InitialLuminousIntensityProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe InitialLuminousIntensityProxy(void* native, bool owned) : base(native, owned) { }
        public InitialLuminousIntensityProxy() { }
    }
    public partial class InitialWattageIntensityProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe InitialWattageIntensityProxy(void* native, bool owned) : base(native, owned) { }
        public InitialWattageIntensityProxy() { }
    }
    public partial class LightDistributionProxy : Autodesk.Revit.Proxy.NativeProxy
    {
        internal unsafe LightDistributionProxy(void* native, bool owned) : base(native, owned) { }
        public LightDistributionProxy() { }
        public long getNativeObjectAsLightDistribution() => 0L;
    }
}
