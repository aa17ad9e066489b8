// Stand-in for the host's SetComparisonResult.

namespace Autodesk.Revit.DB
{
    public enum SetComparisonResult { Disjoint = 4, Overlap = 8 }
}
