// Stand-in for the host's RebarShape: its definition (segments or an arc), its multiplanar
// definition and its style; the host makes a shape for the curves of a new bar.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarShape
    {
        private RebarShapeDefinition m_definition;
        private RebarShapeMultiplanarDefinition m_multiplanar;

        public RebarStyle RebarStyle { get; private set; }
        public bool SimpleLine => m_definition is RebarShapeDefinitionBySegments s && s.NumberOfSegments == 1;
        public RebarShapeDefinition GetRebarShapeDefinition() => m_definition;
        public RebarShapeMultiplanarDefinition GetMultiplanarDefinition() => m_multiplanar;

        /// <summary>A shape for the curves: segments for a bent bar, an arc for one arc, a spiral for a helix.</summary>
        internal static RebarShape FromCurves(Document doc, RebarStyle style, IList<Curve> curves, XYZ normal)
        {
            RebarShapeDefinition definition;
            if (curves.Count == 1 && curves[0] is CylindricalHelix)
                definition = new RebarShapeDefinitionByArc(doc, RebarShapeDefinitionByArcType.Spiral);
            else if (curves.Count == 1 && curves[0] is Arc)
                definition = new RebarShapeDefinitionByArc(doc, RebarShapeDefinitionByArcType.Arc);
            else
                definition = new RebarShapeDefinitionBySegments(doc, curves.Count(c => c is Line));
            var shape = new RebarShape { m_definition = definition, RebarStyle = style };
            shape.LoadName("Shape " + (new FilteredElementCollector(doc).OfClass(typeof(RebarShape)).GetElementCount() + 1));
            return doc.AddElement(shape);
        }
    }
}
