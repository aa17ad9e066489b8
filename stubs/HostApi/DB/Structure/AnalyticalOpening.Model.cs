// Stand-in for the host's AnalyticalOpening: a hole in an analytical panel, bounded by a loop that
// lies in the panel's plane and inside its contour.
using System;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalOpening
    {
        internal ElementId PanelId { get; private set; } = ElementId.InvalidElementId;

        public static bool IsCurveLoopValidForAnalyticalOpening(CurveLoop loop, Document document, ElementId panelId)
        {
            if (!(document.GetElement(panelId) is AnalyticalPanel panel) || !IsCurveLoopValid(loop)) return false;
            CurveLoop contour = panel.GetOuterContour();
            XYZ n = contour.AreaNormal().Normalize(), o = contour.First().GetEndPoint(0);
            return loop.Polygon().All(p => Math.Abs((p - o).DotProduct(n)) <= 1e-6 && Encloses(contour, p));
        }

        public static AnalyticalOpening Create(Document document, CurveLoop profile, ElementId panelId)
        {
            if (!IsCurveLoopValidForAnalyticalOpening(profile, document, panelId))
                throw new Exceptions.ArgumentException("The loop is not valid for an opening of this panel.", "profile");
            var opening = document.AddElement(new AnalyticalOpening { PanelId = panelId });
            opening.SetOuterContour(profile);
            return opening;
        }
    }
}
