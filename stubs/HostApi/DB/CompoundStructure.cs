// Stand-in for the host's CompoundStructure.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class CompoundStructure : System.IDisposable
    {
        private readonly List<CompoundStructureLayer> m_layers;
        public CompoundStructure(IList<CompoundStructureLayer> layers) { m_layers = layers.ToList(); }
        public IList<CompoundStructureLayer> GetLayers() => m_layers.ToList();
        public int StructuralMaterialIndex { get; set; } = -1;
        public double GetWidth() => m_layers.Sum(l => l.Width);
        /// <summary>
        /// Does nothing here, while the host's Dispose releases the native object.
        /// </summary>
        public void Dispose() { }
    }
}
