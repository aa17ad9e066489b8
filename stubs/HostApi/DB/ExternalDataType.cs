// Stand-in for the host's half of ExternalDataType: a linked data type's ids, properties and
// placement, kept in its proxy. Its data source is the file the link reads: the path it was
// linked with, unless set apart (a path the link shows relative to the document stays absolute here).
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class ExternalDataType
    {
        internal const string PathProperty = "Path";

        public Guid Id => m_proxy.Id;
        public Guid ServerId => m_proxy.ServerId;
        private string m_dataSource;
        public string DataSource { get => m_dataSource ?? GetProperty(PathProperty) ?? ""; set => m_dataSource = value; }

        public string GetProperty(string key) => m_proxy.Properties.TryGetValue(key, out string value) ? value : null;
        public void SetProperty(string key, string value) => m_proxy.Properties[key] = value;
        public IDictionary<string, string> GetPropertiesInformation() => new Dictionary<string, string>(m_proxy.Properties);
        public void SetInitialTransform(Transform transform) => m_proxy.InitialTransform = transform;
    }
}
