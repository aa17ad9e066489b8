// Stand-in for the host's BendingDetailDimensionTextPosition.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailDimensionTextPosition { AboveLine, BelowDimensionLine, MiddleDimensionLine, OutsideDimensionLines }
}
