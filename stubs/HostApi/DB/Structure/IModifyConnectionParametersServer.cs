// Stand-in for the host's IModifyConnectionParametersServer.

namespace Autodesk.Revit.DB.Structure
{
    public interface IModifyConnectionParametersServer : Autodesk.Revit.DB.ExternalService.IExternalServer
    {
        bool ModifyConnectionParameters(ModifyConnectionParametersServiceData data);
    }
}
