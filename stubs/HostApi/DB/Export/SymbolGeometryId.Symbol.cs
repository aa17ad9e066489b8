// Stand-in for the host's SymbolGeometryId: the symbol (type) whose geometry an instance shows.
namespace Autodesk.Revit.DB
{
    public partial class SymbolGeometryId
    {
        public ElementId SymbolId { get; internal set; } = ElementId.InvalidElementId;
    }
}
