// Stand-in for the host's AnalyticalPanel: an analytical surface with thickness and its openings.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalPanel
    {
        public double Thickness { get; set; }

        public static AnalyticalPanel Create(Document document, CurveLoop profile)
        {
            if (!IsCurveLoopValid(profile)) throw new Exceptions.ArgumentException("The loop is not valid for an analytical panel.", "profile");
            var panel = document.AddElement(new AnalyticalPanel());
            panel.SetOuterContour(profile);
            return panel;
        }

        /// <summary>The openings in the document hosted by this panel.</summary>
        public ISet<ElementId> GetAnalyticalOpeningsIds() =>
            new HashSet<ElementId>(new FilteredElementCollector(Document).OfClass(typeof(AnalyticalOpening)).Cast<AnalyticalOpening>()
                .Where(o => o.PanelId == Id).Select(o => o.Id));
    }
}
