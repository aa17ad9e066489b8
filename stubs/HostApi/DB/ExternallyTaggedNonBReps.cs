// Stand-in for the host's ExternallyTaggedNonBReps.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ExternallyTaggedNonBReps : APIObject
    {
        private readonly Dictionary<ExternalGeometryId, List<GeometryObject>> m_tagged = new Dictionary<ExternalGeometryId, List<GeometryObject>>();
        public void AddGeometry(ExternalGeometryId id, GeometryObject geometry)
        {
            if (!m_tagged.TryGetValue(id, out var list)) m_tagged[id] = list = new List<GeometryObject>();
            list.Add(geometry);
        }
        public IList<ExternalGeometryId> GetTags() => m_tagged.Keys.ToList();
        public IList<GeometryObject> GetGeometry(ExternalGeometryId id) => m_tagged.TryGetValue(id, out var list) ? list.ToList() : new List<GeometryObject>();
    }
}
