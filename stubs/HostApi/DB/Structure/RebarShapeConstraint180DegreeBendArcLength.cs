// Stand-in for the host's RebarShapeConstraint180DegreeBendArcLength.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraint180DegreeBendArcLength : RebarShapeConstraint
    {
        internal RebarShapeConstraint180DegreeBendArcLength(ElementId paramId) : base(paramId) { }
    }
}
