// Stand-in for the desktop analytics SDK's Component facet: the component an event is about and
// its attributes.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.ADPDesktopSDK.Facets
{
    public class Component
    {
        private readonly Dictionary<string, string> m_attributes = new Dictionary<string, string>();

        public string ComponentName { get; set; }
        public string ComponentType { get; set; }

        public void SetComponentAttribute(string name, string value) => m_attributes[name] = value;

        public override string ToString() =>
            ComponentName + " (" + ComponentType + ")" + string.Concat(m_attributes.Select(a => " " + a.Key + "=" + a.Value));
    }
}
