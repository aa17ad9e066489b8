using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;


namespace Autodesk.Revit.DB
{
    public partial class GenericRepo : IEnumerator<KeyValuePair<string, string>>, IEnumerable<KeyValuePair<string, string>>
    {
       
          internal GenericRepoProxy m_proxy = null;
          private Object m_reference;
          internal GenericRepo(Object proxy)
          {
              // The "as" cast leaves m_proxy null when the argument is not a GenericRepoProxy, and
              // IsValidObject would then throw.
              m_proxy = proxy as GenericRepoProxy;

          }
        
        /// <summary>
        /// The disposing flag is ignored; this path always releases with disposing set to true.
        /// </summary>
        private void _Dispose(Boolean  disposing)
          {
             ReleaseUnmanagedResources(true) ;
        }
        /// <summary>
        /// Finalizer path: passes false so the proxy, itself a managed object that may already be
        /// finalized, is not touched.
        /// </summary>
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
              // Only an explicit Dispose releases the proxy; finalization leaves it to its own
              // cleanup.
              if ( disposing) {
                 // Copied to a local so the null check and the Dispose call see the same
                 // reference.
                 GenericRepoProxy proxy = m_proxy;
                 if (proxy != null)
                    proxy.Dispose();
              }
              // Keeps this wrapper reachable until the release has finished, so it cannot be
              // finalized in the middle of the call.
              GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns if the C# object has a corresponding internal object
        /// </summary>
        public  bool  IsValidObject
        {
            get{
                // Throws NullReferenceException when the constructor's cast produced null.
                bool ret = m_proxy.IsValidObject;
                GC.KeepAlive(this);
                return( ret);
            }
        }

        
        /// <summary>
        /// Get an enumerator object for this collection
        /// </summary>
        internal virtual IEnumerator GetBasicIEnumerator()
        {
            return(this.GetEnumerator());
        }

        /// <summary>
        /// Get enumerator for this object.
        /// </summary>
        /// <returns>Enumerator.</returns>
        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return(this.GetBasicIEnumerator());
        }
        
        /// <summary>
        /// Get enumerator for this object.
        /// </summary>
        /// <returns>Enumerator.</returns>
        public virtual IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return (GetGenericRepoIterator());
        }
        
        /// <summary>
        /// Gets the current key and value of the enumeration.
        /// </summary>
        public virtual KeyValuePair<string, string> Current
        {
            get{
                // Builds the pair from the current key and value on every read; nothing is cached
                // between reads.
                KeyValuePair<string, string> ret_var = new KeyValuePair<string, string>(GetKey(), GetValue());
                GC.KeepAlive(this);
                return(ret_var);
            }
        }
        
        /// <summary>
        /// Added to be compatible with IEnumerator<KeyValuePair<string, string>>
        /// </summary>
        Object IEnumerator.Current { get { return this.Current; } }
        
        /// <summary>
        /// Holds an object only to keep it alive as long as this wrapper; it is never read here.
        /// </summary>
        internal void SetReference(Object reference)
        {
            m_reference = reference;
        }

        internal GenericRepoProxy getProxy() { return m_proxy; }

        internal GenericRepoProxy getProxyAsGenericRepoProxy() { return m_proxy; }
   

          
          /// <summary>
          /// Lets corrupted-state exceptions raised by native cleanup reach this method instead of
          /// being skipped by the runtime.
          /// </summary>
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
          
          /// <summary>
          /// Standard dispose pattern: release now, then suppress the finalizer so the release does
          /// not run a second time.
          /// </summary>
          public void Dispose() {
                    Dispose(true);
                    GC.SuppressFinalize(this);
                    GC.KeepAlive(this);
          }

          ~GenericRepo() { _Finalize() ; }

    }
}
