// Stand-in for the host's BendingDetailTypeMultipleValuesIndicatorOptions.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailTypeMultipleValuesIndicatorOptions { ShowMinAndMax, ShowVaries }
}
