/*
 * Keeps one process-wide stack of EventHandler callbacks and runs them when the AppDomain unloads
 * or the process exits. The static constructor creates the single instance, whose constructor
 * subscribes SingletonDomainUnload to both events. AddHandler pushes handlers onto the stack.
 * Because it is a Stack, enumeration yields the handlers in reverse order of registration, so the
 * last one added runs first. Both methods take the shared lock with Monitor.Enter and a lockTaken
 * flag, and release it in finally only if it was acquired.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;
using System.Collections;

namespace d
{
    internal class ModuleUninitializer : Stack
    {
        private static object m_lock = new object();
        internal static ModuleUninitializer m_ModuleUninitializer;

        [SecuritySafeCritical] // Mark this as safe to link with critical code
        internal void AddHandler(EventHandler handler)
        {
            Boolean lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(m_lock, ref lockTaken);
                // Prepares the handler for a constrained execution region, so that the call at
                // unload does not first need that preparation.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(m_lock);
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            m_lock = new object();
            m_ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical] // Mark this as safe to link with critical code
        private ModuleUninitializer()
        {
            EventHandler handler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(Object source, EventArgs arguments)
        {
            Boolean lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(m_lock, ref lockTaken);
                
                // Note that we can't use foreach here because MoveNext calls would be critical
                IEnumerator enumerator = GetEnumerator();
                try
                { 
                    // Walks the stack from the most recently pushed handler down to the first one.
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler)(enumerator.Current))(source, arguments);
                    }
                }
                finally
                {
                    // The enumerator is disposed in finally, so this also happens when a handler
                    // throws.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(m_lock);
            }
        }
    }
}
