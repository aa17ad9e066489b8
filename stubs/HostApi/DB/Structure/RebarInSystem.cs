// Stand-in for the host's RebarInSystem.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarInSystem : Element
    {
        internal RebarInSystem() { }

        public int GetBarIndexFromReference(Reference reference) => reference?.ElementId == Id ? 0 : -1;
    }
}
