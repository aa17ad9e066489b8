/*
 * Holds a GenericRepoLocalStorageProxy inside a disposable wrapper that is created only through
 * its internal constructor from an existing proxy. Disposing calls Dispose(true), then _Dispose,
 * then ReleaseUnmanagedResources(true), which disposes the proxy. The finalizer reaches
 * ReleaseUnmanagedResources(false) and leaves the proxy as is.
 */
using System;
using Autodesk.Revit.Proxy.DB;


namespace Autodesk.Revit.DB
{
    public class GenericRepoLocalStorage : IDisposable
    {
       
          internal GenericRepoLocalStorageProxy m_proxy = null;
          internal GenericRepoLocalStorage(Object proxy)
          {
              // Any argument that is not a GenericRepoLocalStorageProxy, null included, leaves
              // m_proxy null.
              m_proxy = proxy as GenericRepoLocalStorageProxy;

          }
        
        private void _Dispose(Boolean  disposing)
          {
             // Whatever value is passed, a full release is requested.
             ReleaseUnmanagedResources(true) ;
        }
        private void _Finalize()
             {
             ReleaseUnmanagedResources(false) ;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">
        ///    <c>true</c> to release both managed and unmanaged resources;
        ///    <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void ReleaseUnmanagedResources ( bool disposing ) {
              if ( disposing) {
                 GenericRepoLocalStorageProxy proxy = m_proxy;
                 // Copying to a local and null-checking avoids a call on a missing proxy.
                 if (proxy != null)
                    proxy.Dispose();
              }
              GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns if the C# object has a corresponding internal object
        /// </summary>
        public  bool  IsValidObject
        {
            get{
                // Throws NullReferenceException when m_proxy is null, as after a mismatched
                // construction.
                bool ret = m_proxy.IsValidObject;
                GC.KeepAlive(this);
                return( ret);
            }
        }

        internal GenericRepoLocalStorageProxy getProxy() { return m_proxy; }

        internal GenericRepoLocalStorageProxy getProxyAsGenericRepoLocalStorageProxy() { return m_proxy; }
   

          
          [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
          protected virtual void Dispose(
             System.Boolean   disposing) {
             if (disposing)
             {
                 _Dispose(true);
             }
             else
             {
                 _Finalize();
             } 
          }
          
          public void Dispose() {
                    Dispose(true);
                    // Called after the release, so the finalizer does not run for a disposed
                    // object.
                    GC.SuppressFinalize(this);
                    GC.KeepAlive(this);
          }

          ~GenericRepoLocalStorage() { _Finalize() ; }

    }
}
