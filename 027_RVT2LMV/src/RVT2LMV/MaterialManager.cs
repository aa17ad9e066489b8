/*
 * Deduplicates materials into a package. A key made of the name, the RGB colour scaled to 0–1 and
 * the transparency maps to the index the package returned the first time that key was seen.
 * currentIndex holds the index of the material passed in last.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using autodesk.cloudplatform.package;

namespace RVT2LMV
{
    /// <summary>
    /// Adds each distinct material (id, colour, transparency) to the package once; currentIndex is the
    /// package index of the material met last.
    /// </summary>
    public unsafe class MaterialManager
    {
        private readonly Package* m_package;
        private readonly Dictionary<string, int> m_indices = new Dictionary<string, int>();

        public int currentIndex;

        public MaterialManager(Package* package)
        {
            m_package = package;
            // A grey "Default" is added first, so currentIndex has a package index before any
            // material node arrives.
            currentIndex = package->AddMaterial("Default", new[] { 0.5f, 0.5f, 0.5f }, 0);
        }

        public void AddMaterial(Document doc, ElementId elemId, MaterialNode node)
        {
            var name = doc.GetElement(node.MaterialId)?.Name ?? "Default";
            var color = node.Color == null ? new[] { 0.5f, 0.5f, 0.5f } : new[] { node.Color.Red / 255f, node.Color.Green / 255f, node.Color.Blue / 255f };
            // A material "Steel" with colour 255,0,0 and transparency 0 gives the key
            // "Steel|1,0,0|0".
            var key = $"{name}|{string.Join(",", color)}|{node.Transparency}";
            if (!m_indices.TryGetValue(key, out currentIndex))
                m_indices[key] = currentIndex = m_package->AddMaterial(name, color, (float)node.Transparency);
        }
    }
}
