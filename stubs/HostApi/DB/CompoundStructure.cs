// Stand-in for the host's CompoundStructure of a floor type: one structural layer, as thick as
// the type's "Thickness" parameter.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class CompoundStructure
    {
        private readonly List<CompoundStructureLayer> m_layers;

        internal CompoundStructure(params CompoundStructureLayer[] layers) { m_layers = new List<CompoundStructureLayer>(layers); }

        public int StructuralMaterialIndex => m_layers.Count == 0 ? -1 : 0;

        public IList<CompoundStructureLayer> GetLayers() => m_layers.ToArray();
    }

    public class CompoundStructureLayer
    {
        internal CompoundStructureLayer(double width) { Width = width; }

        public double Width { get; set; }
    }

    public partial class FloorType
    {
        public CompoundStructure GetCompoundStructure() =>
            new CompoundStructure(new CompoundStructureLayer(LookupParameter("Thickness")?.AsDouble() ?? Floor.DefaultThickness));
    }

    public partial class Floor
    {
        public FloorType FloorType => Document?.GetElement(GetTypeId()) as FloorType;
    }
}
