// Stand-in for the host's Rebar.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class Rebar : Element
    {
        internal Rebar() { }
    }
}
