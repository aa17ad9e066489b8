// Stand-in for the host's MultiServerService: a service with any number of active servers.
namespace Autodesk.Revit.DB.ExternalService
{
    public class MultiServerService : ExternalService
    {
        internal MultiServerService(ExternalServiceId id, System.Type serverInterface, string name) : base(id, serverInterface, true, name) { }
    }
}
