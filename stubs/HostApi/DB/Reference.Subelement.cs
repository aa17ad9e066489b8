// Stand-in for the host's Reference: a reference to one subelement (a bar position) of an element.

namespace Autodesk.Revit.DB
{
    public partial class Reference
    {
        internal Reference(ElementId id, int subelementKey) { ElementId = id; SubelementKey = subelementKey; }
        internal int SubelementKey { get; } = -1;
    }
}
