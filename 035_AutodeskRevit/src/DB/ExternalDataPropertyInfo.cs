/*
 * Wraps an ExternalDataPropertyInfoProxy in a disposable public object: the internal constructor
 * adopts an existing proxy, and the public one obtains a new one from Module1. Explicit disposal
 * runs Dispose(true), _Dispose and ReleaseUnmanagedResources(true), which disposes the proxy. The
 * finalizer runs _Finalize and ReleaseUnmanagedResources(false), which leaves the proxy untouched.
 */
using System;
using Autodesk.Revit.Proxy.DB;


namespace Autodesk.Revit.DB
{
    public partial class ExternalDataPropertyInfo : IDisposable
    {
       
          internal ExternalDataPropertyInfoProxy m_proxy = null;
          internal ExternalDataPropertyInfo(Object proxy)
          {
              // The as cast yields null for any object that is not an
              // ExternalDataPropertyInfoProxy, and IsValidObject then throws a
              // NullReferenceException.
              m_proxy = proxy as ExternalDataPropertyInfoProxy;

          }
        /// <summary>
        /// Construct an empty property info.
        /// </summary>
         public ExternalDataPropertyInfo()
          {
              m_proxy = global::Module1._iConstructorWrapperExternalDataPropertyInfo0();
              // Keeps this object reachable until the new proxy has been stored.
              GC.KeepAlive(this);
          }

        /// <summary>
        /// The argument is ignored; this path always requests a full release.
        /// </summary>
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
              if ( disposing) {
                 ExternalDataPropertyInfoProxy proxy = m_proxy;
                 // Skips the release for a wrapper built from a null or mismatched proxy.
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
                bool ret = m_proxy.IsValidObject;
                GC.KeepAlive(this);
                return( ret);
            }
        }

        internal ExternalDataPropertyInfoProxy getProxy() { return m_proxy; }

        internal ExternalDataPropertyInfoProxy getProxyAsExternalDataPropertyInfoProxy() { return m_proxy; }
   

          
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
                    // Suppressing finalization after the release means a disposed object never
                    // reaches the finalizer path.
                    GC.SuppressFinalize(this);
                    GC.KeepAlive(this);
          }

          ~ExternalDataPropertyInfo() { _Finalize() ; }

    }
}
