// Stand-in for the host's RebarShapeConstraintSegmentLength.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintSegmentLength : System.IDisposable
    {
        internal RebarShapeConstraintSegmentLength() { }
        public void Dispose() { }
    }
}
