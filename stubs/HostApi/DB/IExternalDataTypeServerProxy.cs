// Stand-in for the host's half of IExternalDataTypeServerProxy: asks the add-in's server behind
// the native wrapper.
using System.Collections.Generic;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB
{
    partial class IExternalDataTypeServerProxy
    {
        public IList<ExternalDataPropertyInfo> GetTypePropertiesNames() =>
            ((getProxyAsIExternalDataTypeServerBase()?.Managed as IExternalServerManagedWrapper)?.Server as IExternalDataTypeServer)?.GetTypePropertiesNames()
            ?? new List<ExternalDataPropertyInfo>();
    }
}
