// Stand-in for the host's IExternalDataTypeServer: a server of an external data type.
namespace Autodesk.Revit.DB
{
    public interface IExternalDataTypeServer : Autodesk.Revit.DB.ExternalService.IExternalServer
    {
        System.Collections.Generic.IList<ExternalDataPropertyInfo> GetTypePropertiesNames();
    }
}
