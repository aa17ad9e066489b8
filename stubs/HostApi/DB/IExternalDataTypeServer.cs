// Stand-in for the host's IExternalDataTypeServer: a server of an external data type; the host asks
// it for the properties its links show and for the properties of a link to a file.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public interface IExternalDataTypeServer : Autodesk.Revit.DB.ExternalService.IExternalServer
    {
        IList<ExternalDataPropertyInfo> GetTypePropertiesNames();
        IDictionary<string, string> GetLinkProperties(Document document, string path);
    }
}
