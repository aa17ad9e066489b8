// Stand-in for the host's RebarInSystem: a bar of an area or path system.

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarInSystem
    {
        public int GetBarIndexFromReference(Reference reference) => reference.SubelementKey;
    }
}
