// Stand-in for the host's ExternalServices: the ids of the host's own services.
using System;

namespace Autodesk.Revit.DB.ExternalService
{
    public static partial class ExternalServices
    {
        public static partial class BuiltInExternalServices
        {
            public static ExternalServiceId ATFTranslationService { get; } = new ExternalServiceId(new Guid("2f6b6e1e-3c8a-4f56-9e2d-6a1d5b0c7a11"));
        }
    }
}
