// Stand-in for the host's StructuralConnectionHandler.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class StructuralConnectionHandler : Element
    {
        internal StructuralConnectionHandler() { }
    }
}
