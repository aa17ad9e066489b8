// Stand-in for the host's BendingDetailCustomFieldMultipleValuesIndicatorOptions.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailCustomFieldMultipleValuesIndicatorOptions { IndicatorText, MinAndMaxValues, Visible }
}
