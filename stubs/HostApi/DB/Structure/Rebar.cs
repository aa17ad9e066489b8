// Stand-in for the host's Rebar.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class Rebar : Element
    {
        internal Rebar() { }
    }
}
