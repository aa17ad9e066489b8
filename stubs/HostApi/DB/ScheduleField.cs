// Stand-in for the host's ScheduleField.

namespace Autodesk.Revit.DB
{
    public class ScheduleField : APIObject
    {
        internal ScheduleField(ViewSchedule schedule) { Schedule = schedule; }
        public ViewSchedule Schedule { get; }
        public ScheduleFieldMultipleValuesDisplayType MultipleValuesDisplayType { get; set; }
        public string MultipleValuesText { get; set; } = "<varies>";
        public string MultipleValuesCustomText { get; set; }
    }
}
