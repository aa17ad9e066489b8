// Stand-in for the host's RebarShapeDefinitionByArc: an arc, a lapped circle or a spiral; an arc
// is constrained by its radius, a spiral by its diameter, height and pitch.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeDefinitionByArc : RebarShapeDefinition
    {
        private readonly List<RebarShapeConstraint> m_constraints = new List<RebarShapeConstraint>();

        public RebarShapeDefinitionByArc(Document doc, RebarShapeDefinitionByArcType type) : base(doc)
        {
            Type = type;
            if (type == RebarShapeDefinitionByArcType.Spiral)
            {
                m_constraints.Add(new RebarShapeConstraintDiameter(ShapeParameter("D", SpecTypeId.ReinforcementLength)));
                m_constraints.Add(new RebarShapeConstraintSegmentLength(ShapeParameter("H", SpecTypeId.ReinforcementLength), 0));
                m_constraints.Add(new RebarShapeConstraintSegmentLength(ShapeParameter("P", SpecTypeId.ReinforcementLength), 1));
            }
            else
                m_constraints.Add(new RebarShapeConstraintRadius(ShapeParameter("R", SpecTypeId.ReinforcementLength)));
        }

        public RebarShapeDefinitionByArcType Type { get; }
        public IList<RebarShapeConstraint> GetConstraints() => m_constraints.ToList();
    }
}
