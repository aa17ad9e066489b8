/*
 * Wraps an ExternalDataTypeManagerProxy in a disposable object that has no public constructor, so
 * instances come only from the internal constructor adopting an existing proxy. Dispose() disposes
 * that proxy via Dispose(true), _Dispose and ReleaseUnmanagedResources(true). The finalizer path
 * calls ReleaseUnmanagedResources(false), which leaves the proxy alone.
 */
using System;
using Autodesk.Revit.Proxy.DB;


namespace Autodesk.Revit.DB
{
    public partial class ExternalDataTypeManager : IDisposable
    {
       
          internal ExternalDataTypeManagerProxy m_proxy = null;
          internal ExternalDataTypeManager(Object proxy)
          {
              // The as cast stores null for an argument of any other type; IsValidObject then
              // throws NullReferenceException.
              m_proxy = proxy as ExternalDataTypeManagerProxy;

          }
        
        private void _Dispose(Boolean  disposing)
          {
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
              // Only explicit disposal releases the proxy; the finalizer path skips this block.
              if ( disposing) {
                 ExternalDataTypeManagerProxy proxy = m_proxy;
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
                // Reads straight from the proxy with no null check on m_proxy.
                bool ret = m_proxy.IsValidObject;
                GC.KeepAlive(this);
                return( ret);
            }
        }

        /// <summary>
        /// Both accessors return the same field.
        /// </summary>
        internal ExternalDataTypeManagerProxy getProxy() { return m_proxy; }

        internal ExternalDataTypeManagerProxy getProxyAsExternalDataTypeManagerProxy() { return m_proxy; }
   

          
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
                    // Runs after the release so that a disposed object is not finalized later.
                    GC.SuppressFinalize(this);
                    GC.KeepAlive(this);
          }

          ~ExternalDataTypeManager() { _Finalize() ; }

    }
}
