// Stand-in for the host's SingleServerService: a service with one active server.
namespace Autodesk.Revit.DB.ExternalService
{
    public class SingleServerService : ExternalService
    {
        internal SingleServerService(ExternalServiceId id, System.Type serverInterface, string name) : base(id, serverInterface, false, name) { }
    }
}
