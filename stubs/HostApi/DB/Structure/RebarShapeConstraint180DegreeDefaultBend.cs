// Stand-in for the host's RebarShapeConstraint180DegreeDefaultBend.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraint180DegreeDefaultBend : RebarShapeConstraint
    {
        internal RebarShapeConstraint180DegreeDefaultBend(ElementId paramId) : base(paramId) { }
    }
}
