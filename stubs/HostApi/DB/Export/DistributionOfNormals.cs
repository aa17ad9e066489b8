// Stand-in for the host's DistributionOfNormals.

namespace Autodesk.Revit.DB
{
    public enum DistributionOfNormals { AtEachPoint, OnEachFacet, OnePerFace }
}
