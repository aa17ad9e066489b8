// Stand-in for the host's RevitAPIEventArgs: the base of every event's arguments, over its proxy.
using System;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB.Events
{
    public class RevitAPIEventArgs : EventArgs
    {
        private readonly EventArgsProxy m_proxy;

        internal RevitAPIEventArgs(object proxy) { m_proxy = proxy as EventArgsProxy ?? new EventArgsProxy(); }

        internal object getProxy() => m_proxy;

        internal EventArgsProxy Data => m_proxy;

        public bool Cancellable => m_proxy.Cancellable;

        public bool IsValidObject => m_proxy.IsValidObject;
    }
}
