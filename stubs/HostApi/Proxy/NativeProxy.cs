// Stand-in for the common base of the host's managed proxies: a proxy that stands for one native
// object. The stand-in keeps its state in managed fields, so the native pointer is always zero.
using System;

namespace Autodesk.Revit.Proxy
{
    public class NativeProxy : IDisposable
    {
        private bool m_disposed;

        public NativeProxy() { }

        internal unsafe NativeProxy(void* native, bool owned) { }

        public bool IsValidObject => !m_disposed;

        public void Dispose() { m_disposed = true; }
    }
}
