// Stand-in for the host's CompoundStructure: the layers of a wall or floor type.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CompoundStructure
    {
        private readonly List<CompoundStructureLayer> m_layers;

        private CompoundStructure(IEnumerable<CompoundStructureLayer> layers) { m_layers = layers.ToList(); }

        public static CompoundStructure CreateSingleLayerCompoundStructure(MaterialFunctionAssignment layerFunction, double width, ElementId materialId) =>
            new CompoundStructure(new[] { new CompoundStructureLayer(width, layerFunction, materialId) });

        public IList<CompoundStructureLayer> GetLayers() => m_layers.ToList();

        public double GetWidth() => m_layers.Sum(l => l.Width);

        /// <summary>The first structural layer, or -1.</summary>
        public int StructuralMaterialIndex => m_layers.FindIndex(l => l.Function == MaterialFunctionAssignment.Structure);
    }

    public class CompoundStructureLayer
    {
        public CompoundStructureLayer(double width, MaterialFunctionAssignment function, ElementId materialId)
        {
            Width = width; Function = function; MaterialId = materialId;
        }

        public double Width { get; set; }
        public MaterialFunctionAssignment Function { get; set; }
        public ElementId MaterialId { get; set; }
    }

    public enum MaterialFunctionAssignment
    {
        None,
        Structure,
        Substrate,
        Insulation,
        Finish1,
        Finish2,
        Membrane,
        StructuralDeck,
    }
}
