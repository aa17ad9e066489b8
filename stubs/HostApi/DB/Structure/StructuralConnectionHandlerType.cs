// Stand-in for the host's StructuralConnectionHandlerType.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class StructuralConnectionHandlerType : ElementType
    {
        internal StructuralConnectionHandlerType() { }
    }
}
