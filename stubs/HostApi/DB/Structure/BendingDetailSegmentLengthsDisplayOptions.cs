// Stand-in for the host's BendingDetailSegmentLengthsDisplayOptions.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailSegmentLengthsDisplayOptions { AllLengths, ShowOnlyFullLength, UseDimensioning, UseText }
}
