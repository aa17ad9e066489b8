// Stand-in for the host's DistributionType.

namespace Autodesk.Revit.DB.Structure
{
    public enum DistributionType { UniformSpacing }
}
