// Stand-in for the host's ExternalServices: the geometry augmentation and custom field services,
// registered with the host's registry when first named.
using System;

namespace Autodesk.Revit.DB.ExternalService
{
    public static partial class ExternalServices
    {
        public static partial class BuiltInExternalServices
        {
            public static readonly ExternalServiceId GeometryAugmentationService =
                Registered(new Guid("7d1f3b0e-4f0a-4b53-9f4c-2f5a3c6e8a11"), typeof(IGeometryAugmentationServer), "Geometry augmentation");
            public static readonly ExternalServiceId CustomFieldService =
                Registered(new Guid("2b5e7c1d-9a3f-4e6b-8d2c-5f1a7b3e9c22"), typeof(ICustomFieldServer), "Custom field");

            private static ExternalServiceId Registered(Guid guid, Type serverInterface, string name)
            {
                var id = new ExternalServiceId(guid);
                ExternalServiceRegistry.RegisterService(id, serverInterface, true, name);
                return id;
            }
        }
    }
}
