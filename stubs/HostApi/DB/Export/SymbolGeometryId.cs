// Stand-in for the host's SymbolGeometryId.

namespace Autodesk.Revit.DB
{
    public partial class SymbolGeometryId : APIObject
    {
        internal SymbolGeometryId(string id) { m_id = id; }
        private readonly string m_id;
        public string AsUniqueIdentifier() => m_id;
    }
}
