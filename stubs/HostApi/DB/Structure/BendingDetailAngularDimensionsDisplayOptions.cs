// Stand-in for the host's BendingDetailAngularDimensionsDisplayOptions.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailAngularDimensionsDisplayOptions { AllAngles, OnlyAnglesNot90Degrees, ShowOnlyFullAxis }
}
