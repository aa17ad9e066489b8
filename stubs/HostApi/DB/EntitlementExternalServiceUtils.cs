// Stand-in for the host's EntitlementExternalServiceUtils.

namespace Autodesk.Revit.DB
{
    public static class EntitlementExternalServiceUtils
    {
        private static object s_cloudModelUIServer;

        /// <summary>The stand-in's entitlement server: no cloud entitlement is held.</summary>
        public static IEntitlementExternalServer GetEntitlementExternalServer() => NotEntitled.Instance;

        public static void RegisterCloudModelUIServer(object server) => s_cloudModelUIServer = server;

        private class NotEntitled : IEntitlementExternalServer
        {
            internal static readonly NotEntitled Instance = new NotEntitled();
            public bool HasCloudModelEntitlement(bool allowThrow) => false;
            public bool HasWorksharedCloudModelEntitlement(bool allowThrow) => false;
        }
    }
}
