/*
 * Wraps a UI command-id proxy object and ties its lifetime to the standard dispose pattern. One
 * internal constructor adopts an existing proxy object, and the other asks ProxyDirectory to
 * create one from a name and a numeric id. Dispose routes through Dispose(bool) to
 * ReleaseUnmanagedResources, which disposes the proxy only when disposing is true. IsValidObject
 * reads its answer straight from the proxy.
 */
using System;
using Autodesk.Revit.Exceptions;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// Represents a Revit command id.
    /// </summary>
    public partial class RevitCommandId : IDisposable
    {
        /// <summary>
        /// Constructor    	 	
        /// </summary>  	 	
        internal RevitCommandId(object proxy)
        {
            // A null argument, or one of another type, leaves m_proxy null because of the as cast.
            m_proxy = proxy as Proxy.UI.RevitCommandIdProxy;
        }

        /// <summary>
        /// Constructor    	 	
        /// </summary>  	 	
        internal RevitCommandId(string name, UInt32 id)
        {
            m_proxy = ProxyDirectory.CreateProxy(name, id);
            // Keeps this instance reachable until the proxy assignment has finished.
            GC.KeepAlive(this);
        }

        internal Proxy.UI.RevitCommandIdProxy m_proxy;

        #region IDisposable Members
        private void DisposeExplicitly()
        {
            this.ReleaseUnmanagedResources(true);
        }

        private void DisposeFromFinalizer()
        {
            this.ReleaseUnmanagedResources(false);
        }

        protected virtual void ReleaseUnmanagedResources(bool disposing)
        {
            if (disposing)
            {
                // The null check covers instances whose constructor left m_proxy null.
                if (this.m_proxy != null)
                    ((IDisposable)this.m_proxy).Dispose();
            }
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                this.DisposeExplicitly();
            else
            {
                this.DisposeFromFinalizer();
            }
        }

        /// <summary>
        /// Default deconstructor. Frees unmanaged allocated resources if any exist.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Explicit disposal has already released the proxy, so finalization is suppressed for
            // this object.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion
        /// <summary>
        /// Indicates whether this object is valid.
        /// </summary>
        public bool IsValidObject
        {
            get
            {
                bool isValid = this.getProxyAsRevitCommandIdProxy().IsValidObject;

                GC.KeepAlive(this);

                return isValid;
            }
        }
        internal Proxy.UI.RevitCommandIdProxy getProxy()
        {
            return this.m_proxy;
        }

        internal Proxy.UI.RevitCommandIdProxy getProxyAsRevitCommandIdProxy()
        {
            return this.getProxy();
        }
    }
}
