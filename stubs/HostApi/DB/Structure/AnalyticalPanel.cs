// Stand-in for the host's AnalyticalPanel: an analytical surface bounded by a closed loop, with its openings.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalPanel : AnalyticalSurfaceBase
    {
        internal AnalyticalPanel() { }

        internal CurveLoop Contour { get; set; }

        public double Thickness { get; set; }

        public static AnalyticalPanel Create(Document document, CurveLoop curveLoop)
        {
            if (!IsCurveLoopValid(curveLoop))
                throw new Exceptions.ArgumentException("An analytical panel needs a closed loop.", "curveLoop");
            AnalyticalPanel panel = document.AddElement(new AnalyticalPanel { Contour = CurveLoop.CreateViaCopy(curveLoop), StructuralRole = AnalyticalStructuralRole.StructuralRoleFloor });
            panel.AssociateLevels(curveLoop.Polygon());
            return panel;
        }

        public CurveLoop GetOuterContour() => CurveLoop.CreateViaCopy(Contour);

        public void SetOuterContour(CurveLoop curveLoop)
        {
            // Unlike Create, this takes any loop unchecked; Revit's SetOuterContour throws an
            // ArgumentException for an invalid loop.
            Document.CheckModifiable();
            Contour = CurveLoop.CreateViaCopy(curveLoop);
            AssociateLevels(curveLoop.Polygon());
            Document.MarkModified(Id);
        }

        public ISet<ElementId> GetAnalyticalOpeningsIds() =>
            new HashSet<ElementId>(Document.m_elements.Values.OfType<AnalyticalOpening>().Where(o => o.PanelId == Id).Select(o => o.Id));
    }
}
