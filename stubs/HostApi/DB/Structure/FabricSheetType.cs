// Stand-in for the host's FabricSheetType.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class FabricSheetType : ElementType
    {
        internal FabricSheetType() { }
    }
}
