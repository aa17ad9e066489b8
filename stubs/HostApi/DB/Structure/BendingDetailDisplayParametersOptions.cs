// Stand-in for the host's BendingDetailDisplayParametersOptions.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailDisplayParametersOptions { ByParameterName, ByValue, Visible }
}
