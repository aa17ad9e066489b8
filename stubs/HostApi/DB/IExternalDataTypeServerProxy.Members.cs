// Stand-in for the host's half of IExternalDataTypeServerProxy: the server calls go through the
// native wrapper to the add-in's server.
using System.Collections.Generic;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB
{
    partial class IExternalDataTypeServerProxy
    {
        private IExternalDataTypeServer Server =>
            (IExternalDataTypeServer)((IExternalServerManagedWrapper)getProxyAsIExternalDataTypeServerBase().Managed).Server;

        public IList<ExternalDataPropertyInfo> GetTypePropertiesNames() => Server.GetTypePropertiesNames();

        public IDictionary<string, string> GetLinkProperties(Document document, string path) => Server.GetLinkProperties(document, path);
    }
}
