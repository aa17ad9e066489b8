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
        static ExternalServiceRegistry() =>
            RegisterService(ExternalServices.BuiltInExternalServices.ATFTranslationService, typeof(IATFTranslationServer), false, "ATF translation service");

        public static ExternalService GetService(ExternalServiceId serviceId) =>
            serviceId == null ? null : s_services.TryGetValue(serviceId, out var s) ? s : BuiltIn(serviceId);

        /// <summary>The host's own services are there from the start: registered on first use.</summary>
        private static ExternalService BuiltIn(ExternalServiceId id)
        {
            if (id == ExternalServices.BuiltInExternalServices.ExternalDataManagerService)
                return RegisterService(id, typeof(Autodesk.Revit.UI.IExternalDataManagerServer), true, "External data manager service");
            if (id == ExternalServices.BuiltInExternalServices.ExternalDataTypeService)
                return RegisterService(id, typeof(IExternalDataTypeServer), true, "External data type service");
            return SteelConnectionService(id);
        }

        /// <summary>
        /// Lists only the services registered so far. The data manager and data type services
        /// appear here only after GetService has asked for them, unlike the host, whose built-in
        /// services are there from the start.
        /// </summary>
        public static IList<ExternalService> GetServices() => s_services.Values.ToList();

        /// <summary>The host's own services, registered once when the host starts.</summary>
        internal static void RegisterBuiltInServices()
        {
            var builtIn = new[]
            {
                Tuple.Create(ExternalServices.BuiltInExternalServices.ATFTranslationService, typeof(IExternalServer), false, "Translation service"),
                Tuple.Create(ExternalServices.BuiltInExternalServices.GeometryAugmentationService, typeof(IGeometryAugmentationServer), true, "Geometry augmentation service"),
                Tuple.Create(ExternalServices.BuiltInExternalServices.CustomFieldService, typeof(ICustomFieldServer), true, "Custom field service"),
            };
            foreach (var s in builtIn)
                if (!s_services.ContainsKey(s.Item1))
                    RegisterService(s.Item1, s.Item2, s.Item3, s.Item4);
        }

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
