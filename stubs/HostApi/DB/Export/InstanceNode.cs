// Stand-in for the host's InstanceNode.

namespace Autodesk.Revit.DB
{
    public class InstanceNode : GroupNode
    {
        internal InstanceNode(SymbolGeometryId symbol, Transform transform) { m_symbol = symbol; m_transform = transform; }
        private readonly SymbolGeometryId m_symbol;
        private readonly Transform m_transform;
        public SymbolGeometryId GetSymbolGeometryId() => m_symbol;
        public override Transform GetTransform() => m_transform;
    }
}
