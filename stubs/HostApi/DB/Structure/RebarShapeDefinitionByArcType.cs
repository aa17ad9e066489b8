// Stand-in for the host's RebarShapeDefinitionByArcType.

namespace Autodesk.Revit.DB.Structure
{
    public enum RebarShapeDefinitionByArcType { Arc, LappedCircle, Spiral }
}
