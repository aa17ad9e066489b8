/*
 * Turns a Revit view export into a package. The constructor creates the package, the material
 * manager and a tree root, and pushes the root onto a node stack. OnViewBegin records the view,
 * its id, its section box and camera, and exports spatial elements. OnLinkBegin pushes a node for
 * each link, so element nodes nest under the top of the stack, with fragments tied to database ids
 * that grow the scene box. Finish commits the database, adds the camera, box and property files,
 * and saves. ReleaseNativeResources frees the native objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using ExtractorToolkitInterop;
using RevitExtractor.Data;
using autodesk.cloudplatform.package;

namespace RVT2LMV
{
    public partial class RevitExporter
    {
        /// <param name="rootDir">The folder the package is written into when the export finishes.</param>
        public unsafe RevitExporter(Document doc, string rootDir, IDbManager dbManager, bool isMasterView)
        {
            m_doc = doc ?? throw new ArgumentNullException(nameof(doc));
            m_rootDir = rootDir;
            m_dbManager = dbManager;
            m_isMasterView = isMasterView;
            m_messages = new List<GeometryNodeMessage>();
            m_package = Package.Create(doc.Title);
            m_matManager = new MaterialManager(m_package);
            m_treeRoot = InstanceTreeNode.Create(doc.Title);
            m_package->SetInstanceTreeRoot(m_treeRoot);
            m_nodeStacks = std.NodeStackSet.Create();
            ((std.NodeStack*)m_nodeStacks)->Push(m_treeRoot);
            // The box starts inverted (min at MaxValue, max at MinValue), so the first real extent
            // replaces it.
            m_sceneBboxMin.Set(float.MaxValue, float.MaxValue, float.MaxValue);
            m_sceneBboxMax.Set(float.MinValue, float.MinValue, float.MinValue);
        }

        /// <summary>
        /// The elements left out of the geometry after an error.
        /// </summary>
        public IList<GeometryNodeMessage> Messages => m_messages;

        public virtual unsafe RenderNodeAction OnViewBegin(ViewNode node)
        {
            m_view = m_doc.GetElement(node.ViewId) as View3D;
            // When the view is not a 3D view, its element id text stands in as the view id.
            m_viewId = std.NativeMemoryBlock.Create(m_view?.UniqueId ?? node.ViewId.ToString());
            // A section box is kept only for a 3D view with one active; without it
            // IsBoundingBoxIntersectWithSectionBox always returns false.
            m_isSectionBoxEnabled = m_view != null && m_view.IsSectionBoxActive;
            m_sectionBox = m_isSectionBoxEnabled ? m_view.GetSectionBox() : null;
            if (m_view != null)
                AddCamera(node);
            ExportSpatialElements(m_view);
            return RenderNodeAction.Proceed;
        }

        /// <summary>
        /// The link's elements go under a node of their own, in the linked document.
        /// </summary>
        public virtual unsafe RenderNodeAction OnLinkBegin(LinkNode node)
        {
            var stack = (std.NodeStack*)m_nodeStacks;
            // The child node, named after the link's file name, becomes the top of the stack, so
            // elements written while it is on top are placed under it.
            stack->Push(stack->Top->AddChild(Path.GetFileName(node.GetDocument().PathName)));
            m_linkedDocs.Push(node.GetDocument());
            return RenderNodeAction.Proceed;
        }

        /// <summary>
        /// Closes the database transaction and writes the package, with the property database, into
        /// the root folder.
        /// </summary>
        public virtual unsafe void Finish()
        {
            // The property tables are added to the package before it is saved, so they go into the
            // same package.
            m_dbManager?.CommitTransaction();
            if (m_camera != null)
                m_package->AddCamera(m_camera);
            // Set only once geometry has marked the box as initialized, so an empty scene writes
            // no box.
            if (m_isSceneBboxInitialized)
                m_package->SetBoundingBox(m_sceneBboxMin, m_sceneBboxMax);
            m_dbManager?.AddPropertyResourcesToPackage(m_package);
            m_package->Save(m_rootDir);
        }

        /// <summary>
        /// Adds a tree node for the element, linked to its database entity, holding one fragment per
        /// mesh of the instance and its sub instances, placed by their transforms and the links'.
        /// </summary>
        private unsafe void WriteInstanceGeometryIntoLMV(Element elem, InstanceGeometry geometry)
        {
            var node = ((std.NodeStack*)m_nodeStacks)->Top->AddChild(elem.Name);
            var dbId = LinkGNodeToPropertyDb(elem, node);
            var placement = Transform.Identity;
            // Combines the total transforms of the links in m_links into one placement for all of
            // this element's geometry; with no link it stays identity.
            foreach (var link in m_links.Reverse())
                placement = placement.Multiply(link.GetTotalTransform());
            WriteGeometry(node, geometry, placement, dbId);
        }

        private unsafe void WriteGeometry(InstanceTreeNode* node, InstanceGeometry geometry, Transform parent, long dbId)
        {
            // A null Transform means the instance uses its parent's placement unchanged.
            var placement = geometry.Transform == null ? parent : parent.Multiply(geometry.Transform);
            foreach (var mesh in geometry.Geometry)
            {
                // Points are moved into place here, and the fragment is added with a null
                // transform, so the stored vertices are already final.
                var points = mesh.Value.points.Select(placement.OfPoint).ToList();
                var vertices = points.SelectMany(p => new[] { (float)p.X, (float)p.Y, (float)p.Z }).ToArray();
                var indices = mesh.Value.facets.SelectMany(f => new[] { f.V1, f.V2, f.V3 }).ToArray();
                // A dbId of 0 or less is written as 0.
                var fragment = m_package->AddFragment(m_package->AddGeometry(vertices, indices), mesh.Key, null, dbId > 0 ? (ulong)dbId : 0);
                node->AddFragment(fragment);
                var min = new Float3();
                var max = new Float3();
                // The box of each mesh is taken from the placed points and merged into the scene
                // box.
                min.Set((float)points.Min(p => p.X), (float)points.Min(p => p.Y), (float)points.Min(p => p.Z));
                max.Set((float)points.Max(p => p.X), (float)points.Max(p => p.Y), (float)points.Max(p => p.Z));
                ExtendBy(min, max);
            }
            foreach (var sub in geometry.SubInstances)
                WriteGeometry(node, sub, placement, dbId);
        }

        private void CacheCurve(Curve curve)
        {
            if (curve != null)
                m_currentInstanceGeometry.CurvesList.Add(Enumerable.Range(0, 9).Select(i => curve.Evaluate(i / 8.0, true)).ToList());
        }

        /// <summary>
        /// Cut by the section box: the box overlaps the element's box without holding all of it.
        /// </summary>
        private bool IsBoundingBoxIntersectWithSectionBox(BoundingBoxXYZ box)
        {
            if (m_sectionBox == null)
                return false;
            XYZ sMin = m_sectionBox.Min, sMax = m_sectionBox.Max;
            // With a section box of 0–10 on each axis, an element spanning 5–15 in X overlaps
            // without lying inside, so the result is true. An element at 2–8 lies inside and gives
            // false, and one at 20–30 does not overlap and gives false.
            bool overlaps = box.Min.X <= sMax.X && box.Max.X >= sMin.X && box.Min.Y <= sMax.Y && box.Max.Y >= sMin.Y && box.Min.Z <= sMax.Z && box.Max.Z >= sMin.Z;
            bool inside = box.Min.X >= sMin.X && box.Max.X <= sMax.X && box.Min.Y >= sMin.Y && box.Max.Y <= sMax.Y && box.Min.Z >= sMin.Z && box.Max.Z <= sMax.Z;
            return overlaps && !inside;
        }

        private unsafe void ReleaseNativeResources()
        {
            std.Native.Delete(m_viewId);
            // Each field is set to null once freed, so no freed pointer stays in the fields.
            m_viewId = null;
            std.Native.Delete(m_nodeStacks);
            m_nodeStacks = null;
            std.Native.Delete(m_treeRoot);
            m_treeRoot = null;
            std.Native.Delete(m_package);
            m_package = null;
        }
    }
}
