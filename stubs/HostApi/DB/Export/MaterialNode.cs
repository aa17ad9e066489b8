// Stand-in for the host's MaterialNode.

namespace Autodesk.Revit.DB
{
    public class MaterialNode : RenderNode
    {
        internal MaterialNode(ElementId materialId, Color color, double transparency) { MaterialId = materialId; Color = color; Transparency = transparency; }
        public ElementId MaterialId { get; }
        public Color Color { get; }
        public double Transparency { get; }
    }
}
