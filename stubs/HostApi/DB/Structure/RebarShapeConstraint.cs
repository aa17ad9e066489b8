// Stand-in for the host's RebarShapeConstraint.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraint : System.IDisposable
    {
        internal RebarShapeConstraint(ElementId paramId) { m_paramId = paramId; }
        private readonly ElementId m_paramId;
        public ElementId GetParamId() => m_paramId;
        public void Dispose() { }
    }
}
