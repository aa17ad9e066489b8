// Stand-in for the host's half of ExternalDataType: a link's data type, its properties (key to
// text), the file it reads (DataSource) and the transform its next instance is placed with.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class ExternalDataType
    {
        public Guid Id => m_proxy.Id;
        public Guid ServerId => m_proxy.ServerId;
        public string DataSource { get; set; } = "";

        public string GetProperty(string key) => m_proxy.Properties.TryGetValue(key, out string value) ? value : null;

        public void SetProperty(string key, string value) => m_proxy.Properties[key] = value;

        /// <summary>A copy: the caller may change it without changing the type.</summary>
        public IDictionary<string, string> GetPropertiesInformation() => new Dictionary<string, string>(m_proxy.Properties);

        public void SetInitialTransform(Transform transform) => m_proxy.InitialTransform = new Transform(transform);
    }
}
