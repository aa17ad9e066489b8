// Stand-in for the host's RebarShapeConstraint: a constraint driven by a shape parameter.

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarShapeConstraint
    {
        private ElementId m_paramId = ElementId.InvalidElementId;
        internal RebarShapeConstraint(ElementId paramId) { m_paramId = paramId; }
        public ElementId GetParamId() => m_paramId;
    }
}
