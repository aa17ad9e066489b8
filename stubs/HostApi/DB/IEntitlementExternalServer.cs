// Stand-in for the host's IEntitlementExternalServer.

namespace Autodesk.Revit.DB
{
    public interface IEntitlementExternalServer
    {
        bool HasCloudModelEntitlement(bool allowThrow);
        bool HasWorksharedCloudModelEntitlement(bool allowThrow);
    }
}
