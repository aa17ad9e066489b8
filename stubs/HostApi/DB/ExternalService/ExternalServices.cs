// Stand-in for the host's ExternalServices.

namespace Autodesk.Revit.DB.ExternalService
{
    public static class ExternalServices
    {
        public static class BuiltInExternalServices
        {
            public static ExternalServiceId ExternalDataManagerService { get; } = new ExternalServiceId(new System.Guid("5d1b3b8e-8f4c-4a57-a1c2-0e6f4b2d9a31"));
            public static ExternalServiceId ExternalDataTypeService { get; } = new ExternalServiceId(new System.Guid("9b0a6c2d-3e71-4f08-b5d4-7c1e2a8f6b52"));
        }
    }
}
