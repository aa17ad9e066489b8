// Stand-in for the host's CompoundStructure: the structure of one layer.
namespace Autodesk.Revit.DB
{
    public partial class CompoundStructure
    {
        public static CompoundStructure CreateSingleLayerCompoundStructure(MaterialFunctionAssignment layerFunction, double width, ElementId materialId) =>
            new CompoundStructure(new[] { new CompoundStructureLayer(width, layerFunction, materialId) })
            { StructuralMaterialIndex = layerFunction == MaterialFunctionAssignment.Structure ? 0 : -1 };
    }
}
