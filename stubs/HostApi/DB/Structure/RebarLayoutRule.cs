// Stand-in for the host's RebarLayoutRule.
namespace Autodesk.Revit.DB.Structure
{
    public enum RebarLayoutRule { Single = 0, FixedNumber = 1, MaximumSpacing = 2, NumberWithSpacing = 3, MinimumClearSpacing = 4 }
}
