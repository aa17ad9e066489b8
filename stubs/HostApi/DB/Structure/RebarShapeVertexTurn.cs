// Stand-in for the host's RebarShapeVertexTurn.

namespace Autodesk.Revit.DB.Structure
{
    public enum RebarShapeVertexTurn { None, Left, Right }
}
