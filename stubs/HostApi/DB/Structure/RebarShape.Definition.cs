// Stand-in for the host's RebarShape: the host makes a shape for the curves of a new bar, its
// parameters being the document's shape parameters (A, B, ... for segments; R for an arc; D, H, P
// for a spiral), made on first use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarShape
    {
        /// <summary>The angles between the straight segments of the shape's bars.</summary>
        private IList<double> m_bends;

        private static IList<double> Bends(IList<Curve> curves)
        {
            var lines = curves.OfType<Line>().ToList();
            return lines.Skip(1).Select((l, i) => lines[i].Direction.AngleTo(l.Direction)).ToList();
        }

        /// <summary>The curves are of this shape: the same kind of arc, or as many straight segments meeting at the same angles.</summary>
        internal bool Matches(IList<Curve> curves) => Definition is RebarShapeDefinitionByArc byArc
            ? curves.Count == 1 && (byArc.Type == RebarShapeDefinitionByArcType.Spiral ? curves[0] is CylindricalHelix : curves[0] is Arc)
            : Definition is RebarShapeDefinitionBySegments s && m_bends != null && curves.All(c => c is Line) && s.NumberOfSegments == curves.Count
                && Bends(curves).Zip(m_bends, (a, b) => Math.Abs(a - b) < 1e-9).All(x => x);

        /// <summary>A shape for the curves: segments for a bent bar, an arc for one arc, a spiral for a helix; when asked, a matching shape of the document.</summary>
        internal static RebarShape FromCurves(Document doc, RebarStyle style, IList<Curve> curves, XYZ normal, bool useExisting)
        {
            RebarShape existing = useExisting ? new FilteredElementCollector(doc).OfClass(typeof(RebarShape)).Cast<RebarShape>().FirstOrDefault(s => s.RebarStyle == style && s.Matches(curves)) : null;
            if (existing != null)
                return existing;
            RebarShapeDefinition definition;
            if (curves.Count == 1 && (curves[0] is CylindricalHelix || curves[0] is Arc))
            {
                bool spiral = curves[0] is CylindricalHelix;
                var byArc = new RebarShapeDefinitionByArc(doc, spiral ? RebarShapeDefinitionByArcType.Spiral : RebarShapeDefinitionByArcType.Arc);
                if (spiral)
                {
                    byArc.m_constraints.Add(new RebarShapeConstraintDiameter(ShapeParameter(doc, "D")));
                    byArc.m_constraints.Add(new RebarShapeConstraintSegmentLength(ShapeParameter(doc, "H"), RebarShapeSegmentEndReferenceType.Straight, RebarShapeSegmentEndReferenceType.Straight));
                    byArc.m_constraints.Add(new RebarShapeConstraintSegmentLength(ShapeParameter(doc, "P"), RebarShapeSegmentEndReferenceType.Straight, RebarShapeSegmentEndReferenceType.Straight));
                }
                else
                    byArc.m_constraints.Add(new RebarShapeConstraintRadius(ShapeParameter(doc, "R")));
                definition = byArc;
            }
            else
            {
                var bySegments = new RebarShapeDefinitionBySegments(doc, curves.Count(c => c is Line));
                for (int i = 0; i < bySegments.NumberOfSegments; i++)
                    bySegments.AddConstraintParallelToSegment(i, ShapeParameter(doc, ((char)('A' + i)).ToString()), false, false);
                definition = bySegments;
            }
            RebarShape shape = Create(doc, definition, null, style);
            shape.m_bends = Bends(curves);
            shape.LoadName("Shape " + new FilteredElementCollector(doc).OfClass(typeof(RebarShape)).GetElementCount());
            return shape;
        }

        /// <summary>The id of the document's shape parameter of this name.</summary>
        private static ElementId ShapeParameter(Document doc, string name)
        {
            ParameterElement p = new FilteredElementCollector(doc).OfClass(typeof(ParameterElement)).Cast<ParameterElement>().FirstOrDefault(e => e.Name == name);
            return (p ?? ParameterElement.Create(doc, name, SpecTypeId.ReinforcementLength)).Id;
        }
    }
}
