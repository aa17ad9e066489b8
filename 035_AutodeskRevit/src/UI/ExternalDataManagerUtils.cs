/*
 * Keeps an ExternalDataManagerUtilsProxy in a disposable wrapper with no public constructor; only
 * the internal constructor adopting an existing proxy creates it. Disposing runs Dispose(true),
 * _Dispose and ReleaseUnmanagedResources(true), which disposes the proxy. The finalizer reaches
 * ReleaseUnmanagedResources(false), which does not.
 */
using System;
using Autodesk.Revit.Proxy.UI;


namespace Autodesk.Revit.UI
{
    public class ExternalDataManagerUtils : IDisposable
    {
       
          internal ExternalDataManagerUtilsProxy m_proxy = null;
          internal ExternalDataManagerUtils(Object proxy)
          {
              // The as cast gives null for an argument of another type, so IsValidObject would
              // then throw.
              m_proxy = proxy as ExternalDataManagerUtilsProxy;

          }
        
        private void _Dispose(Boolean  disposing)
          {
             // Always asks for a full release, whatever is passed in.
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
              // Only the disposing path touches the proxy; the finalizer path skips this block.
              if ( disposing) {
                 ExternalDataManagerUtilsProxy proxy = m_proxy;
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

        /// <summary>
        /// Both accessors return the same stored proxy.
        /// </summary>
        internal ExternalDataManagerUtilsProxy getProxy() { return m_proxy; }

        internal ExternalDataManagerUtilsProxy getProxyAsExternalDataManagerUtilsProxy() { return m_proxy; }
   

          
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
                    // Runs after the release so a disposed object is not finalized later.
                    GC.SuppressFinalize(this);
                    GC.KeepAlive(this);
          }

          ~ExternalDataManagerUtils() { _Finalize() ; }

    }
}
