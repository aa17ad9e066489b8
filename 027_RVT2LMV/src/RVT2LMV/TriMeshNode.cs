/*
 * Bundles the points, facets, UVs and normals of one polymesh with their normal distribution. The
 * constructor stores the given list references, so later changes to those lists show through the
 * node.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace RVT2LMV
{
    public class TriMeshNode
    {
        public IList<XYZ> points;
        public IList<PolymeshFacet> facets;
        public IList<UV> uvs;
        public IList<XYZ> normals;
        public DistributionOfNormals distributionOfNormals;

        public TriMeshNode(IList<XYZ> points, IList<PolymeshFacet> facets, IList<UV> uvs, IList<XYZ> normals, DistributionOfNormals distributionOfNormals)
        {
            this.points = points;
            this.facets = facets;
            this.uvs = uvs;
            this.normals = normals;
            this.distributionOfNormals  = distributionOfNormals;
        }
    }
}
