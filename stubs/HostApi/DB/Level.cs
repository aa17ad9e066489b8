// Stand-in for the host's Level: a named height (the Double parameter "Elevation").
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        protected Level() { Category = Category.For(BuiltInCategory.OST_Levels); }

        public double Elevation => LookupParameter("Elevation")?.AsDouble() ?? 0.0;

        /// <summary>
        /// The first plan view of this level, or the invalid id.
        /// </summary>
        public ElementId FindAssociatedPlanViewId() =>
            new FilteredElementCollector(Document).OfClass(typeof(ViewPlan)).Cast<ViewPlan>().FirstOrDefault(v => v.GenLevel?.Id == Id)?.Id ?? ElementId.InvalidElementId;
    }
}
