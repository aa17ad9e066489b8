// Stand-in for the host's Level: its plan view.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Level
    {
        /// <summary>
        /// The first plan view of this level, or the invalid id.
        /// </summary>
        public ElementId FindAssociatedPlanViewId() =>
            new FilteredElementCollector(Document).OfClass(typeof(ViewPlan)).Cast<ViewPlan>().FirstOrDefault(v => v.GenLevel?.Id == Id)?.Id ?? ElementId.InvalidElementId;
    }
}
