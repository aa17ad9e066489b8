// Stand-in for the host's ScheduleFieldMultipleValuesDisplayType.

namespace Autodesk.Revit.DB
{
    public enum ScheduleFieldMultipleValuesDisplayType { UseProjectSettings, Default, CustomText, Empty }
}
