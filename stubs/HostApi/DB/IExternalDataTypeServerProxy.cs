// Stand-in for the host's half of IExternalDataTypeServerProxy: asks the add-in's server behind
// the native wrapper.
using System.Collections.Generic;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB
{
    partial class IExternalDataTypeServerProxy
    {
        private IExternalDataTypeServer Server =>
            (getProxyAsIExternalDataTypeServerBase()?.Managed as IExternalServerManagedWrapper)?.Server as IExternalDataTypeServer;

        public IList<ExternalDataPropertyInfo> GetTypePropertiesNames() => Server?.GetTypePropertiesNames() ?? new List<ExternalDataPropertyInfo>();

        public IDictionary<string, string> GetLinkProperties(Document document, string path) => Server?.GetLinkProperties(document, path);
    }
}
