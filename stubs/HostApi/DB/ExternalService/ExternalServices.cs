// Stand-in for the host's ExternalServices.

namespace Autodesk.Revit.DB.ExternalService
{
    public static partial class ExternalServices
    {
        public static partial class BuiltInExternalServices
        {
        }
    }
}
