// Stand-in for the host's ExternalServices.

namespace Autodesk.Revit.DB.ExternalService
{
    public static class ExternalServices
    {
        public static class BuiltInExternalServices
        {
        }
    }
}
