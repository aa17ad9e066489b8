// Stand-in for the host's RebarShapeVertex.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeVertex : System.IDisposable
    {
        internal readonly List<RebarShapeConstraint> m_constraints = new List<RebarShapeConstraint>();
        public IList<RebarShapeConstraint> GetConstraints() => m_constraints.ToList();
        public void Dispose() { }
    }
}
