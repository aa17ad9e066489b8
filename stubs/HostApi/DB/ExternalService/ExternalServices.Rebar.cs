// Stand-in for the host's ExternalServices: the geometry augmentation and custom field services.
using System;

namespace Autodesk.Revit.DB.ExternalService
{
    public static partial class ExternalServices
    {
        public static partial class BuiltInExternalServices
        {
            public static readonly ExternalServiceId GeometryAugmentationService = new ExternalServiceId(new Guid("7d1f3b0e-4f0a-4b53-9f4c-2f5a3c6e8a11"));
            public static readonly ExternalServiceId CustomFieldService = new ExternalServiceId(new Guid("2b5e7c1d-9a3f-4e6b-8d2c-5f1a7b3e9c22"));
        }
    }
}
