// Stand-in for the host's CustomExporter: walks the elements of a 3D view, and of the documents its
// links show (no types, views or levels), and hands each element's bounding box to the export context as a box mesh.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CustomExporter : IDisposable
    {
        private readonly Document m_document;
        private readonly IModelExportContext m_context;

        public CustomExporter(Document document, IModelExportContext context)
        {
            m_document = document ?? throw new ArgumentNullException(nameof(document));
            m_context = context ?? throw new ArgumentNullException(nameof(context));
        }

        public void Export(View3D view)
        {
            if (!m_context.Start())
                return;
            try
            {
                // The camera comes from the extents of all element boxes in the document, not from
                // the view's own camera as in the host.
                var boxes = new FilteredElementCollector(m_document).Select(e => e.get_BoundingBox(null)).Where(b => b != null).ToList();
                double width = boxes.Count == 0 ? 1 : boxes.Max(b => b.Max.X) - boxes.Min(b => b.Min.X);
                double height = boxes.Count == 0 ? 1 : boxes.Max(b => b.Max.Y) - boxes.Min(b => b.Min.Y);
                var camera = new CameraInfo { TargetDistance = Math.Max(width, height), HorizontalExtent = Math.Max(width, 1), VerticalExtent = Math.Max(height, 1) };
                if (m_context.OnViewBegin(new ViewNode(view.Id, camera)) == RenderNodeAction.Proceed)
                    ExportElements(m_document, view);
                m_context.OnViewEnd(view.Id);
            }
            finally
            {
                m_context.Finish();
            }
        }

        private void ExportElements(Document document, View view)
        {
            // Every element of the document is visited, not only those visible in the view as in
            // the host.
            foreach (var element in new FilteredElementCollector(document).Where(e => !(e is ElementType) && !(e is View) && !(e is Level)).ToList())
            {
                if (m_context.IsCanceled())
                    return;
                var box = element.get_BoundingBox(view);
                var link = element as RevitLinkInstance;
                if (box == null && link == null)
                    continue;
                if (m_context.OnElementBegin(element.Id) == RenderNodeAction.Proceed)
                {
                    if (link?.GetLinkDocument() != null)
                    {
                        var node = new LinkNode(link.GetLinkDocument(), link.GetTotalTransform());
                        if (m_context.OnLinkBegin(node) == RenderNodeAction.Proceed)
                            ExportElements(link.GetLinkDocument(), null);
                        m_context.OnLinkEnd(node);
                    }
                    else if (box != null)
                    {
                        // A fixed gray material and a box mesh stand in for each element's real
                        // geometry and materials.
                        m_context.OnMaterial(new MaterialNode(ElementId.InvalidElementId, new Color(128, 128, 128), 0));
                        m_context.OnPolymesh(BoxMesh(box.Min, box.Max));
                    }
                }
                m_context.OnElementEnd(element.Id);
            }
        }

        private static readonly int[][] Faces =
        {
            new[] { 0, 2, 1 }, new[] { 0, 3, 2 }, new[] { 4, 5, 6 }, new[] { 4, 6, 7 }, new[] { 0, 1, 5 }, new[] { 0, 5, 4 },
            new[] { 1, 2, 6 }, new[] { 1, 6, 5 }, new[] { 2, 3, 7 }, new[] { 2, 7, 6 }, new[] { 3, 0, 4 }, new[] { 3, 4, 7 },
        };

        private static PolymeshTopology BoxMesh(XYZ min, XYZ max)
        {
            var points = new List<XYZ>
            {
                new XYZ(min.X, min.Y, min.Z), new XYZ(max.X, min.Y, min.Z), new XYZ(max.X, max.Y, min.Z), new XYZ(min.X, max.Y, min.Z),
                new XYZ(min.X, min.Y, max.Z), new XYZ(max.X, min.Y, max.Z), new XYZ(max.X, max.Y, max.Z), new XYZ(min.X, max.Y, max.Z),
            };
            var facets = Faces.Select(f => new PolymeshFacet(f[0], f[1], f[2])).ToList();
            var normals = facets.Select(f => (points[f.V2] - points[f.V1]).CrossProduct(points[f.V3] - points[f.V1])).ToList();
            return new PolymeshTopology(points, facets, normals, new List<UV>(), DistributionOfNormals.OnEachFacet);
        }

        public void Dispose()
        {
        }
    }
}
