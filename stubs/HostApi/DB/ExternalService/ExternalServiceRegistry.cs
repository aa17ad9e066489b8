// Stand-in for the host's ExternalServiceRegistry: the services of the session by id.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExternalService
{
    public static partial class ExternalServiceRegistry
    {
        private static readonly Dictionary<ExternalServiceId, ExternalService> s_services = new Dictionary<ExternalServiceId, ExternalService>();

        /// <summary>The host's own services are there from the start.</summary>
        static ExternalServiceRegistry()
        {
            RegisterService(ExternalServices.BuiltInExternalServices.ATFTranslationService, typeof(IATFTranslationServer), false, "ATF translation service");
            RegisterSteelConnectionServices();
        }

        public static ExternalService GetService(ExternalServiceId serviceId) =>
            serviceId != null && s_services.TryGetValue(serviceId, out var s) ? s : null;

        public static IList<ExternalService> GetServices() => s_services.Values.ToList();

        /// <summary>Registers a service of the host (or of an add-in) under its id.</summary>
        public static ExternalService RegisterService(ExternalServiceId serviceId, Type serverInterface, bool multiServer, string name)
        {
            if (s_services.ContainsKey(serviceId))
                throw new Exceptions.ArgumentException("The service is already registered.", "serviceId");
            ExternalService service = multiServer
                ? new MultiServerService(serviceId, serverInterface, name)
                : (ExternalService)new SingleServerService(serviceId, serverInterface, name);
            return s_services[serviceId] = service;
        }
    }
}
