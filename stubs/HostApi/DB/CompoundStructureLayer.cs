// Stand-in for the host's CompoundStructureLayer.

namespace Autodesk.Revit.DB
{
    public class CompoundStructureLayer : System.IDisposable
    {
        public CompoundStructureLayer(double width, MaterialFunctionAssignment function, ElementId materialId) { Width = width; Function = function; MaterialId = materialId; }
        public double Width { get; set; }
        public MaterialFunctionAssignment Function { get; set; }
        public ElementId MaterialId { get; set; }
        public void Dispose() { }
    }
}
