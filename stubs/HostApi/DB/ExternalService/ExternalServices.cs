// Stand-in for the host's ExternalServices: the ids of the host's own services.
using System;

namespace Autodesk.Revit.DB.ExternalService
{
    public static class ExternalServices
    {
        public static class BuiltInExternalServices
        {
            public static ExternalServiceId ATFTranslationService { get; } = new ExternalServiceId(new Guid("2f6b6e1e-3c8a-4f56-9e2d-6a1d5b0c7a11"));
            public static ExternalServiceId ExternalDataManagerService { get; } = new ExternalServiceId(new Guid("5d1b3b8e-8f4c-4a57-a1c2-0e6f4b2d9a31"));
            public static ExternalServiceId ExternalDataTypeService { get; } = new ExternalServiceId(new Guid("9b0a6c2d-3e71-4f08-b5d4-7c1e2a8f6b52"));
        }
    }
}
