// Stand-in for the host's PolymeshTopology.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class PolymeshTopology : APIObject
    {
        internal PolymeshTopology(IList<XYZ> points, IList<PolymeshFacet> facets, IList<XYZ> normals, IList<UV> uvs, DistributionOfNormals distribution)
        {
            m_points = points; m_facets = facets; m_normals = normals; m_uvs = uvs; DistributionOfNormals = distribution;
        }
        private readonly IList<XYZ> m_points, m_normals;
        private readonly IList<PolymeshFacet> m_facets;
        private readonly IList<UV> m_uvs;
        public DistributionOfNormals DistributionOfNormals { get; }
        public IList<XYZ> GetPoints() => m_points;
        public IList<PolymeshFacet> GetFacets() => m_facets;
        public IList<XYZ> GetNormals() => m_normals;
        public IList<UV> GetUVs() => m_uvs;
    }
}
