/*
 * Wraps an ExternalDataManagerCommandProxy in a disposable public object, created from an existing
 * proxy, freshly by Module1, or by Module1 copying another command. Dispose() reaches
 * ReleaseUnmanagedResources(true) through Dispose(true) and _Dispose, disposing the proxy. The
 * finalizer reaches ReleaseUnmanagedResources(false), which leaves the proxy alone.
 */
using System;
using Autodesk.Revit.Proxy.UI;


namespace Autodesk.Revit.UI
{
    public partial class ExternalDataManagerCommand : IDisposable
    {
       
          internal ExternalDataManagerCommandProxy m_proxy = null;
          internal ExternalDataManagerCommand(Object proxy)
          {
              // A null or differently typed argument leaves m_proxy null, after which
              // IsValidObject throws NullReferenceException.
              m_proxy = proxy as ExternalDataManagerCommandProxy;

          }
        /// <summary>
        /// Default constructor.
        /// </summary>
         public ExternalDataManagerCommand()
          {
              m_proxy = global::Module1._iConstructorWrapperExternalDataManagerCommand0();
              GC.KeepAlive(this);
          }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        public ExternalDataManagerCommand(ExternalDataManagerCommand other)
          {
              // The whole other command is handed to Module1; this constructor neither checks it
              // for null nor reads its proxy.
              m_proxy = global::Module1._iConstructorWrapperExternalDataManagerCommand1(other);
            // Keeps this object reachable until the copied proxy is stored.
            GC.KeepAlive(this);
         }

        private void _Dispose(Boolean  disposing)
          {
             // The disposing argument is ignored and true is always passed on.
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
                 ExternalDataManagerCommandProxy proxy = m_proxy;
                 // Skips the call when no proxy was stored.
                 if (proxy != null)
                    proxy.Dispose();
              }
              // Reached on both paths, keeping this object alive until the release ends.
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

        internal ExternalDataManagerCommandProxy getProxy() { return m_proxy; }

        internal ExternalDataManagerCommandProxy getProxyAsExternalDataManagerCommandProxy() { return m_proxy; }
   

          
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
                    // Suppressing finalization after the release means the finalizer path never
                    // runs for a disposed command.
                    GC.SuppressFinalize(this);
                    GC.KeepAlive(this);
          }

          ~ExternalDataManagerCommand() { _Finalize() ; }

    }
}
