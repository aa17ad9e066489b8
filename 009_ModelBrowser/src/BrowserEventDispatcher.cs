/*
 * Contracts for sending events with loose parameters to observers, each identified by a Guid.
 */
using System;

namespace ModelBrowser
{
    public interface IEventObserver
    {
        Guid Id { get;  }
        void HandleEvent(params object[] parameters);
    }

    public interface IEventDispatcher
    {
        void DispatchEvent(params object[] parameters);
    }
}
