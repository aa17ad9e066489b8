// Stand-in for the host's SchedulePropertiesUtils: the bending detail field properties a schedule
// keeps (made with defaults on first use).
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using ReinforcementUtilities;

namespace BendingDetailsScheduleProperties
{
    public static class SchedulePropertiesUtils
    {
        private static readonly ConditionalWeakTable<ViewSchedule, BendingDetailCustomFieldProperties> s_properties =
            new ConditionalWeakTable<ViewSchedule, BendingDetailCustomFieldProperties>();

        public static void initializeESEntity(ViewSchedule schedule) => getBendingDetailProperties(schedule);

        public static BendingDetailCustomFieldProperties getBendingDetailProperties(ViewSchedule schedule) =>
            s_properties.GetValue(schedule, s => BendingDetailPropertiesWrapper.CreateBBDProperties(s.Document, true));

        public static void storeBendingDetailsProperties(BendingDetailCustomFieldProperties properties, ViewSchedule schedule)
        {
            s_properties.Remove(schedule);
            s_properties.Add(schedule, properties);
        }
    }
}
