// Stand-in for the host's StructuralConnectionHandlerType.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class StructuralConnectionHandlerType : ElementType
    {
        internal StructuralConnectionHandlerType() { }
    }
}
