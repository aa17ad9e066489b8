// Stand-in for the host's RebarShapeVertex: a bend between two segments and its constraints.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeVertex
    {
        internal readonly List<RebarShapeConstraint> m_constraints = new List<RebarShapeConstraint>();
        internal RebarShapeVertex() { }
        public IList<RebarShapeConstraint> GetConstraints() => m_constraints.ToList();
    }
}
