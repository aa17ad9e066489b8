/*
 * Wraps an ExternalDataTypeProxy in a disposable public object, either adopting an existing proxy
 * or having Module1 build one from two Guids and a dictionary of property info. Dispose() releases
 * the proxy through Dispose(true), _Dispose and ReleaseUnmanagedResources(true). The finalizer
 * reaches ReleaseUnmanagedResources(false), which does not touch the proxy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;


namespace Autodesk.Revit.DB
{
    public partial class ExternalDataType : IDisposable
    {
       
          internal ExternalDataTypeProxy m_proxy = null;
          internal ExternalDataType(Object proxy)
          {
              // A mismatched or null argument leaves m_proxy null, so IsValidObject would then
              // throw NullReferenceException.
              m_proxy = proxy as ExternalDataTypeProxy;

          }
        /// <summary>
        /// Create a standalone ExternalDataType with the given properties.
        /// </summary>
         public ExternalDataType(Guid id, Guid serverId, IDictionary<string, string> propertiesInfo)
          {
              // id, serverId and propertiesInfo are passed on unchanged, with no checks in this
              // constructor.
              m_proxy = global::Module1._iConstructorWrapperExternalDataType0(id, serverId, propertiesInfo);
              GC.KeepAlive(this);
          }

        private void _Dispose(Boolean  disposing)
          {
             // Always passes true, whatever the caller supplied.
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
                 ExternalDataTypeProxy proxy = m_proxy;
                 // Skips the release when no proxy was ever stored.
                 if (proxy != null)
                    proxy.Dispose();
              }
              // Runs on both the disposing and the finalizer path, holding this object alive until
              // the release finishes.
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

        internal ExternalDataTypeProxy getProxy() { return m_proxy; }

        internal ExternalDataTypeProxy getProxyAsExternalDataTypeProxy() { return m_proxy; }
   

          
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
                    // Called after the release so that a disposed object skips the finalizer.
                    GC.SuppressFinalize(this);
                    GC.KeepAlive(this);
          }

          ~ExternalDataType() { _Finalize() ; }

    }
}
