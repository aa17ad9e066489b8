// Stand-in for the host's ScheduleItem.

namespace Autodesk.Revit.DB
{
    public class ScheduleItem : APIObject
    {
        public ScheduleItem(ElementId elementId, int subelementKey) { ElementId = elementId; SubelementKey = subelementKey; }
        public ElementId ElementId { get; }
        public ElementId LinkInstanceId { get; internal set; } = ElementId.InvalidElementId;
        public int SubelementKey { get; }
    }
}
