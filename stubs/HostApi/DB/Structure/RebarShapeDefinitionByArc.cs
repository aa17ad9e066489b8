// Stand-in for the host's RebarShapeDefinitionByArc.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeDefinitionByArc : RebarShapeDefinition
    {
        internal readonly List<RebarShapeConstraint> m_constraints = new List<RebarShapeConstraint>();
        public RebarShapeDefinitionByArc(Document doc, RebarShapeDefinitionByArcType type) { Type = type; }
        public RebarShapeDefinitionByArcType Type { get; set; }
        public IList<RebarShapeConstraint> GetConstraints() => m_constraints.ToList();
    }
}
