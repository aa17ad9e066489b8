// Stand-in for the host's ExternalService: a service with its registered servers and the active ones.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExternalService
{
    public class ExternalService : IDisposable
    {
        private readonly Dictionary<Guid, IExternalServer> m_servers = new Dictionary<Guid, IExternalServer>();
        private readonly List<Guid> m_active = new List<Guid>();

        internal ExternalService(ExternalServiceId id, Type serverInterface, bool multiServer, string name)
        {
            ServiceId = id; ServerInterface = serverInterface; IsMultiServer = multiServer; Name = name;
        }

        public ExternalServiceId ServiceId { get; }
        public string Name { get; }
        public bool IsMultiServer { get; }
        internal Type ServerInterface { get; }
        public bool IsValidObject => true;

        public void AddServer(IExternalServer server)
        {
            if (server == null)
                throw new Exceptions.ArgumentNullException("server", "server");
            if (ServerInterface != null && !ServerInterface.IsInstanceOfType(server))
                throw new Exceptions.ArgumentException("The server does not implement " + ServerInterface.Name + ".", "server");
            if (server.GetServiceId() != ServiceId)
                throw new Exceptions.ArgumentException("The server belongs to another service.", "server");
            if (m_servers.ContainsKey(server.GetServerId()))
                throw new Exceptions.ArgumentException("The server is already registered.", "server");
            m_servers[server.GetServerId()] = server;
            if (m_active.Count == 0) m_active.Add(server.GetServerId());
        }

        public bool IsRegisteredServerId(Guid serverId, Document document) => m_servers.ContainsKey(serverId);
        public IExternalServer GetServer(Guid serverId) => m_servers.TryGetValue(serverId, out var s) ? s : null;
        public Guid GetActiveServerId() => m_active.Count == 0 ? Guid.Empty : m_active[0];
        public IList<Guid> GetActiveServerIds() => m_active.ToList();
        /// <summary>
        /// The document is ignored: this stub keeps one application-wide list of active servers,
        /// where the host can keep a separate list for each document.
        /// </summary>
        public IList<Guid> GetActiveServerIds(Document document) => GetActiveServerIds();

        public void SetActiveServers(IList<Guid> serverIds)
        {
            if (serverIds == null)
                throw new Exceptions.ArgumentNullException("serverIds", "serverIds");
            if (!IsMultiServer && serverIds.Count > 1)
                throw new Exceptions.ArgumentException("A single-server service has one active server.", "serverIds");
            foreach (Guid id in serverIds)
                if (!m_servers.ContainsKey(id))
                    throw new Exceptions.ArgumentException("The server " + id + " is not registered.", "serverIds");
            m_active.Clear();
            m_active.AddRange(serverIds);
        }

        public void SetActiveServer(Guid serverId) => SetActiveServers(new List<Guid> { serverId });

        public void Dispose() { }
    }
}
