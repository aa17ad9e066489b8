using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RVT2LMV
{
    /// <summary>
    /// The geometry gathered for one element, or for one symbol instance inside it: meshes (each with
    /// its material index), tessellated curves and nested instances, under a transform.
    /// </summary>
    public class InstanceGeometry : IDisposable
    {
        private readonly List<InstanceGeometry> m_subInstances = new List<InstanceGeometry>();

        public InstanceGeometry(int index)
        {
            Index = index;
        }

        public int Index { get; }
        public Transform Transform { get; set; }
        public InstanceGeometry Parent { get; set; }
        public long ElementId { get; set; }
        public string UniqueId { get; set; }
        public long SymbolId { get; set; }
        public string SymbolUniqueId { get; set; }
        public List<KeyValuePair<int, TriMeshNode>> Geometry { get; set; } = new List<KeyValuePair<int, TriMeshNode>>();
        public List<IList<XYZ>> CurvesList { get; set; } = new List<IList<XYZ>>();

        public int SubInstanceCount => m_subInstances.Count;
        public IList<InstanceGeometry> SubInstances => m_subInstances;

        public void AddSubInstance(InstanceGeometry sub)
        {
            sub.Parent = this;
            m_subInstances.Add(sub);
        }

        public void AppendMesh(int materialIndex, PolymeshTopology node)
        {
            Geometry.Add(new KeyValuePair<int, TriMeshNode>(materialIndex,
                new TriMeshNode(node.GetPoints(), node.GetFacets(), node.GetUVs(), node.GetNormals(), node.DistributionOfNormals)));
        }

        /// <summary>
        /// The closed box of the spatial element's extent in the view, as a mesh of material 0.
        /// </summary>
        public void AddSpatialElement(SpatialElement element, View3D view)
        {
            var box = element?.get_BoundingBox(view);
            if (box == null)
                return;
            var mesh = new SpatialTriMesh();
            XYZ a = box.Min, b = box.Max;
            foreach (var z in new[] { a.Z, b.Z })
            {
                mesh.vertices.Add(new XYZ(a.X, a.Y, z));
                mesh.vertices.Add(new XYZ(b.X, a.Y, z));
                mesh.vertices.Add(new XYZ(b.X, b.Y, z));
                mesh.vertices.Add(new XYZ(a.X, b.Y, z));
            }
            int[] faces = { 0, 2, 1, 0, 3, 2, 4, 5, 6, 4, 6, 7, 0, 1, 5, 0, 5, 4, 1, 2, 6, 1, 6, 5, 2, 3, 7, 2, 7, 6, 3, 0, 4, 3, 4, 7 };
            for (int i = 0; i < faces.Length; i += 3)
                mesh.facets.Add(new ExtractorToolkitInterop.Int3(faces[i], faces[i + 1], faces[i + 2]));
            if (!mesh.IsValid())
                return;
            var facets = mesh.facets.Select(f => new PolymeshFacet(f.X, f.Y, f.Z)).ToList();
            Geometry.Add(new KeyValuePair<int, TriMeshNode>(0, new TriMeshNode(mesh.vertices, facets, new List<UV>(), new List<XYZ>(), DistributionOfNormals.OnEachFacet)));
        }

        public bool IsValid() => Geometry.Count > 0 || CurvesList.Count > 0 || m_subInstances.Any(s => s.IsValid());

        public static bool IsValid(InstanceGeometry geometry) => geometry != null && geometry.IsValid();

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Geometry shared by the uncut instances of one symbol.
    /// </summary>
    public class SymbolGeometry
    {
        public const long InvalidSymbolId = -1;

        public SymbolGeometry(string symbolUniqueId)
        {
            SymbolUniqueId = symbolUniqueId;
        }

        public string SymbolUniqueId { get; }
        public List<KeyValuePair<int, TriMeshNode>> Geometry { get; set; }
        public List<IList<XYZ>> CurvesList { get; set; }
    }

    /// <summary>
    /// What the package keeps of a symbol written once and placed by several instances.
    /// </summary>
    public class SharedSymbolData
    {
    }
}
