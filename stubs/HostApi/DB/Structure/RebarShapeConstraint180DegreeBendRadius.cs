// Stand-in for the host's RebarShapeConstraint180DegreeBendRadius.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraint180DegreeBendRadius : RebarShapeConstraint
    {
        internal RebarShapeConstraint180DegreeBendRadius(ElementId paramId) : base(paramId) { }
    }
}
