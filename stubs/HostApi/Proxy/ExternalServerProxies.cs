// Stand-in for the host's bridge between add-in servers and the host: a managed wrapper holds the
// add-in's server, a native wrapper holds the managed wrapper, and a server proxy calls through
// the native wrapper back to the add-in's server.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.ExternalService;

namespace Autodesk.Revit.Proxy
{
    public abstract class ProxyInterfaceBase { }

    public interface InterfaceManagedWrapperCreator
    {
        ProxyInterfaceBase createManagedWrapper(object interfaceObject);
    }

    public static class MapOfManagedWrapperCreators
    {
        private static readonly Dictionary<Type, InterfaceManagedWrapperCreator> s_creators = new Dictionary<Type, InterfaceManagedWrapperCreator>();

        public static void add(Type interfaceType, InterfaceManagedWrapperCreator creator) => s_creators[interfaceType] = creator;

        /// <summary>Wraps an add-in's server in the managed wrapper registered for one of its interfaces.</summary>
        internal static ProxyInterfaceBase Wrap(object server)
        {
            foreach (var pair in s_creators)
                if (pair.Key.IsInstanceOfType(server))
                    return pair.Value.createManagedWrapper(server);
            return null;
        }
    }

    public class IExternalServerManagedWrapper : ProxyInterfaceBase
    {
        protected object m_managedInstance;

        internal IExternalServerManagedWrapper(object managedInstance) { m_managedInstance = managedInstance; }

        internal IExternalServer Server => (IExternalServer)m_managedInstance;
    }

    public class IExternalServerNativeWrapper
    {
        internal IExternalServerNativeWrapper(ProxyInterfaceBase managed) { Managed = managed; }
        internal ProxyInterfaceBase Managed { get; }
    }

    public class IExternalDataManagerServerNativeWrapper : IExternalServerNativeWrapper
    {
        internal IExternalDataManagerServerNativeWrapper(ProxyInterfaceBase managed) : base(managed) { }
    }

    public class IExternalDataTypeServerNativeWrapper : IExternalServerNativeWrapper
    {
        internal IExternalDataTypeServerNativeWrapper(ProxyInterfaceBase managed) : base(managed) { }
    }

    public class IExternalServerProxy : NativeProxy, IExternalServer
    {
        private readonly IExternalServerNativeWrapper m_native;

        internal IExternalServerProxy(IExternalServerNativeWrapper native) { m_native = native; }

        internal object getProxy() => m_native;

        private IExternalServer Server => (m_native?.Managed as IExternalServerManagedWrapper)?.Server
            ?? throw new Autodesk.Revit.Exceptions.InvalidOperationException("The server proxy has no server behind it.");

        public Guid GetServerId() => Server.GetServerId();
        public ExternalServiceId GetServiceId() => Server.GetServiceId();
        public string GetName() => Server.GetName();
        public string GetVendorId() => Server.GetVendorId();
        public string GetDescription() => Server.GetDescription();
    }
}
