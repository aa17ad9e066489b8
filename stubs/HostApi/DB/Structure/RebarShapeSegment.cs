// Stand-in for the host's RebarShapeSegment: one straight segment of a shape and its constraints.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeSegment
    {
        internal readonly List<RebarShapeConstraint> m_constraints = new List<RebarShapeConstraint>();
        internal RebarShapeSegment() { }
        public IList<RebarShapeConstraint> GetConstraints() => m_constraints.ToList();
    }
}
