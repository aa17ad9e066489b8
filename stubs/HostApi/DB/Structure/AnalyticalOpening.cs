// Stand-in for the host's AnalyticalOpening: a closed loop cut out of an analytical panel.
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalOpening : AnalyticalSurfaceBase
    {
        internal AnalyticalOpening() { }

        internal CurveLoop Contour { get; set; }
        public ElementId PanelId { get; internal set; } = ElementId.InvalidElementId;

        /// <summary>A loop fits as an opening of a panel when it is closed and its points lie inside the panel's bounds.</summary>
        public static bool IsCurveLoopValidForAnalyticalOpening(CurveLoop loop, Document document, ElementId panelId)
        {
            if (loop == null || loop.IsOpen() || !(document.GetElement(panelId) is AnalyticalPanel panel))
                return false;
            var corners = panel.Contour.Select(c => c.GetEndPoint(0)).ToList();
            var outline = new Outline(corners[0], corners[0]);
            foreach (XYZ p in corners) outline.AddPoint(p);
            return loop.All(c => outline.Contains(c.GetEndPoint(0), 1e-6));
        }

        public static AnalyticalOpening Create(Document document, CurveLoop curveLoop, ElementId panelId)
        {
            if (!IsCurveLoopValidForAnalyticalOpening(curveLoop, document, panelId))
                throw new Exceptions.ArgumentException("The loop is not a valid opening of the panel.", "curveLoop");
            return document.AddElement(new AnalyticalOpening { Contour = CurveLoop.CreateViaCopy(curveLoop), PanelId = panelId });
        }

        public CurveLoop GetOuterContour() => CurveLoop.CreateViaCopy(Contour);
    }
}
