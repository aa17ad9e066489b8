// Stand-in for the desktop analytics SDK's Core facet: an analytics event's scope and type, with
// the facets that describe it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.ADPDesktopSDK.Facets
{
    public class Core
    {
        public enum ScopeEnum { component }
        public enum TypeEnum { waypoint }

        private readonly List<object> m_facets = new List<object>();

        public ScopeEnum Scope { get; set; }
        public TypeEnum Type { get; set; }

        /// <summary>The event's facet of this type, made on first use.</summary>
        public T Facet<T>() where T : new()
        {
            T facet = m_facets.OfType<T>().FirstOrDefault();
            if (facet == null)
                m_facets.Add(facet = new T());
            return facet;
        }

        public override string ToString() => Scope + " " + Type + (m_facets.Count == 0 ? "" : ": " + string.Join("; ", m_facets));
    }
}
