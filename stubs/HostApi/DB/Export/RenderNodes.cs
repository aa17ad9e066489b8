// Stand-in for the host's render nodes, what a CustomExporter hands its export context.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class RenderNode : APIObject
    {
    }

    public class CameraInfo
    {
        public bool IsPespective { get; internal set; }
        public double TargetDistance { get; internal set; }
        public double HorizontalExtent { get; internal set; }
        public double VerticalExtent { get; internal set; }
    }

    public class ViewNode : RenderNode
    {
        private readonly CameraInfo m_camera;

        internal ViewNode(ElementId viewId, CameraInfo camera)
        {
            ViewId = viewId;
            m_camera = camera;
        }

        public ElementId ViewId { get; }

        public CameraInfo GetCameraInfo() => m_camera;
    }

    public class GroupNode : RenderNode
    {
        private readonly Transform m_transform;

        internal GroupNode(Transform transform) { m_transform = transform; }

        public Transform GetTransform() => m_transform;
    }

    public class SymbolGeometryId
    {
        internal SymbolGeometryId(ElementId symbolId, string uniqueIdentifier)
        {
            SymbolId = symbolId;
            m_unique = uniqueIdentifier;
        }

        private readonly string m_unique;

        public ElementId SymbolId { get; }

        public string AsUniqueIdentifier() => m_unique;
    }

    public class InstanceNode : GroupNode
    {
        private readonly SymbolGeometryId m_id;

        internal InstanceNode(SymbolGeometryId id, Transform transform) : base(transform) { m_id = id; }

        public SymbolGeometryId GetSymbolGeometryId() => m_id;
    }

    public class LinkNode : GroupNode
    {
        private readonly Document m_document;

        internal LinkNode(Document document, Transform transform) : base(transform) { m_document = document; }

        public Document GetDocument() => m_document;
    }

    public class MaterialNode : RenderNode
    {
        internal MaterialNode(ElementId materialId, Color color, double transparency)
        {
            MaterialId = materialId;
            Color = color;
            Transparency = transparency;
        }

        public ElementId MaterialId { get; }
        public Color Color { get; }
        public double Transparency { get; }
    }

    public enum DistributionOfNormals
    {
        AtEachPoint = 0,
        OnEachFacet = 1,
        OnePerFace = 2,
    }

    public class PolymeshFacet
    {
        public PolymeshFacet(int v1, int v2, int v3)
        {
            V1 = v1; V2 = v2; V3 = v3;
        }

        public int V1 { get; }
        public int V2 { get; }
        public int V3 { get; }
    }

    public class PolymeshTopology : RenderNode
    {
        private readonly IList<XYZ> m_points;
        private readonly IList<PolymeshFacet> m_facets;
        private readonly IList<XYZ> m_normals;

        internal PolymeshTopology(IList<XYZ> points, IList<PolymeshFacet> facets, IList<XYZ> normals)
        {
            m_points = points;
            m_facets = facets;
            m_normals = normals;
        }

        public int NumberOfPoints => m_points.Count;
        public int NumberOfFacets => m_facets.Count;
        public DistributionOfNormals DistributionOfNormals => DistributionOfNormals.OnEachFacet;
        public IList<XYZ> GetPoints() => m_points;
        public IList<PolymeshFacet> GetFacets() => m_facets;
        public IList<XYZ> GetNormals() => m_normals;
        public IList<UV> GetUVs() => new List<UV>();
    }

    public class CurveNode : RenderNode
    {
        private readonly Curve m_curve;

        internal CurveNode(Curve curve) { m_curve = curve; }

        public Curve GetCurve() => m_curve;
    }

    public class FaceNode : RenderNode { }
    public class LightNode : RenderNode { }
    public class RPCNode : RenderNode { }
    public class PolylineNode : RenderNode { }
    public class PointNode : RenderNode { }
    public class LineSegment : RenderNode { }
    public class PolylineSegments : RenderNode { }
    public class TextNode : RenderNode { }
}
