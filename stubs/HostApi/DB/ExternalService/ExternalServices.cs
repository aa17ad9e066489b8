// Stand-in for the host's ExternalServices: the ids of the host's own services.
using System;

namespace Autodesk.Revit.DB.ExternalService
{
    public static partial class ExternalServices
    {
        public static partial class BuiltInExternalServices
        {
            public static ExternalServiceId CloudExternalService { get; } = new ExternalServiceId(new Guid("8a3c5d2e-1f47-4b6a-9c0d-3e5f7a9b1c24"));
            public static ExternalServiceId ATFTranslationService { get; } = new ExternalServiceId(new Guid("2f6b6e1e-3c8a-4f56-9e2d-6a1d5b0c7a11"));
            public static ExternalServiceId ExternalDataManagerService { get; } = new ExternalServiceId(new Guid("5d1b3b8e-8f4c-4a57-a1c2-0e6f4b2d9a31"));
            public static ExternalServiceId ExternalDataTypeService { get; } = new ExternalServiceId(new Guid("9b0a6c2d-3e71-4f08-b5d4-7c1e2a8f6b52"));
            public static ExternalServiceId GeometryAugmentationService { get; } = new ExternalServiceId(new Guid("4c0a6d8e-1b2f-4e3a-8d5c-7f9e0a1b2c3d"));
            public static ExternalServiceId CustomFieldService { get; } = new ExternalServiceId(new Guid("9e8d7c6b-5a4f-4e3d-2c1b-0a9f8e7d6c5b"));
        }
    }
}
