// Stand-in for the host's half of ExternalDataType: a linked data type's ids, properties and
// placement, kept in its proxy. Its data source is the path the link points at.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class ExternalDataType
    {
        internal const string PathProperty = "Path";

        public Guid Id => m_proxy.Id;
        public Guid ServerId => m_proxy.ServerId;
        public string DataSource => GetProperty(PathProperty) ?? "";

        public string GetProperty(string key) => m_proxy.Properties.TryGetValue(key, out string value) ? value : null;
        public void SetProperty(string key, string value) => m_proxy.Properties[key] = value;
        public IDictionary<string, string> GetPropertiesInformation() => new Dictionary<string, string>(m_proxy.Properties);
        public void SetInitialTransform(Transform transform) => m_proxy.InitialTransform = transform;
        public Transform GetInitialTransform() => m_proxy.InitialTransform ?? Transform.Identity;
    }
}
