// Stand-in for the host's APIObject: the base of objects handed out by the API.
using System;

namespace Autodesk.Revit.DB
{
    public class APIObject : IDisposable
    {
        private object m_proxy;
        private bool m_disposed;

        internal APIObject(object proxy) { m_proxy = proxy; }

        public APIObject() { }

        public virtual bool IsReadOnly => false;

        internal object getProxy() => m_proxy;

        public bool IsValidObject => !m_disposed;

        protected virtual void Dispose(bool disposing) { m_disposed = true; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
