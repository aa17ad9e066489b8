/*
 * Exports geometry, materials and camera data from a Revit 3D view into a native LMV package,
 * driven by the IModelExportContext callbacks that Revit calls during a custom export. For each
 * element, OnElementBegin creates a root InstanceGeometry in m_currentInstanceGeometry.
 * OnInstanceBegin and OnInstanceEnd then step down into child nodes and back up through their
 * Parent links, while OnPolymesh and OnCurve add meshes and curves to whichever node is current.
 * OnElementEnd collapses empty single-child wrappers, passes the tree to
 * WriteInstanceGeometryIntoLMV and clears the per-element symbol cache. The m_links and
 * m_linkedDocs stacks decide which document element ids resolve against and which link prefixes
 * property-database ids.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using h;
using Autodesk.Revit.DB;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using ExtractorToolkitInterop;
using Autodesk.ExtractorUtility;
using log4net;
using Autodesk.ExtractorUtility.Log;
using RevitExtractor.Data.PropertyDatabase;
using RevitExtractor.Data;
using System.Diagnostics.CodeAnalysis;
using autodesk.cloudplatform.package;

namespace RVT2LMV
{
    /// <summary>
    /// The main class to export Revit geometry into LMV.
    /// </summary>
    public partial class RevitExporter : IModelExportContext, IDisposable
    {
        /// <summary>
        /// flag to mark whether this export is canceled by the user.
        /// </summary>
        private bool m_canceled = false;

        /// <summary>
        /// flag to mark whether current export is for master view or not.
        /// </summary>
        private bool m_isMasterView = false;

        private int m_index = 0;

        /// <summary>
        /// Collects a GeometryNodeMessage for each element that OnElementEnd drops after an
        /// exception, so it must be non-null before the export starts.
        /// </summary>
        private IList<GeometryNodeMessage> m_messages;

        unsafe private Package* m_package = null;

        unsafe private InstanceTreeNode* m_treeRoot = null;

        unsafe private InstanceTreeNode* m_nextNode = null;

        /// <summary>
        /// OnMaterial registers each material node here, and OnPolymesh tags every mesh with its
        /// currentIndex, so a mesh carries the material most recently reported before it.
        /// </summary>
        private MaterialManager m_matManager = null;

        /// <summary>
        /// keep track of the stack
        /// </summary>
        unsafe private std.NodeStackSet* m_nodeStacks = null;

        private float m_defaultResabs = 1e-08f;
        /// <summary>
        /// Host document; GetCurrentDocument falls back to it whenever the linked-document stack is
        /// empty.
        /// </summary>
        private Document m_doc = null;

        /// <summary>
        /// AddCamera reads the eye position and directions from this view, so it must be set before
        /// AddCamera runs.
        /// </summary>
        private View3D m_view;

        /// <summary>
        /// Passed to AddViewableToElement so that each database entity linked in
        /// LinkGNodeToPropertyDb is recorded as visible in this view.
        /// </summary>
        private unsafe std.NativeMemoryBlock* m_viewId;
        /// <summary>
        /// Set by OnElementBegin and read by CalculateIsCurrentElementCut, OnMaterial and
        /// OnElementEnd; ExportSpatialElements sets it for each room or space and clears it
        /// afterwards.
        /// </summary>
        private Element m_currElem = null;
        /// <summary>
        /// Static map from Revit length unit ids to the unit names written to LMV, filled once by
        /// the static constructor.
        /// </summary>
        private static Dictionary<ForgeTypeId, string> m_rvtLmvUnitMap = new Dictionary<ForgeTypeId, string>();
        /// <summary>
        /// Section Box in the view.
        /// </summary>
        private BoundingBoxXYZ m_sectionBox = null;

        /// <summary>
        /// Index of the element is cut by the section box.
        /// </summary>
        private int m_cuttingElementIndex = -1;

        /// <summary>
        /// The flag that indicated if the section box enabled.
        /// </summary>
        private bool m_isSectionBoxEnabled;

        /// <summary>
        /// Is element cut
        /// </summary>
        private bool m_isCurrentElementCut = false;

        /// <summary>
        /// Created lazily by the first AddCamera call; each later call overwrites its fields.
        /// </summary>
        private CameraInformation m_camera;

        /// <summary>
        /// Running scene bounds grown by ExtendBy, which also sets m_isSceneBboxInitialized.
        /// </summary>
        private Float3 m_sceneBboxMin = new Float3();

        private Float3 m_sceneBboxMax = new Float3();

        private bool m_isSceneBboxInitialized = false;

        /// <summary>
        /// The top entry is the document being traversed, as read by GetCurrentDocument; OnLinkEnd
        /// pops it.
        /// </summary>
        private Stack<Document> m_linkedDocs = new Stack<Document>();

        /// <summary>
        /// OnElementBegin pushes each RevitLinkInstance and OnLinkEnd pops it; the top entry
        /// qualifies unique ids in LinkGNodeToPropertyDb.
        /// </summary>
        private Stack<RevitLinkInstance> m_links = new Stack<RevitLinkInstance>();

        /// <summary>
        /// Node that receives meshes and curves; it points at the element root or at the innermost
        /// open instance.
        /// </summary>
        private InstanceGeometry m_currentInstanceGeometry = null;

        private IDictionary<string, SharedSymbolData> m_symbols = new Dictionary<string, SharedSymbolData>();

        /// <summary>
        /// Per-element cache keyed by symbol unique id: the first instance of a symbol stores its
        /// geometry here, and later instances of that symbol in the same element reuse it.
        /// </summary>
        private IDictionary<string, SymbolGeometry> m_symbolGeometry = new Dictionary<string, SymbolGeometry>();

        private static readonly ILog Log = LogManager.GetLogger(typeof(RevitExporter));

        private string m_rootDir;

        /// <summary>
        /// When null, LinkGNodeToPropertyDb returns -1 and Start opens no transaction.
        /// </summary>
        private IDbManager m_dbManager;

        /// <summary>
        /// Each Revit unit id appears once, so Dictionary.Add cannot throw for a duplicate key;
        /// fractional variants map to their base unit, so FeetFractionalInches becomes "foot" and
        /// FractionalInches becomes "inch".
        /// </summary>
        static RevitExporter(){ 
            var unitToLMV = "meter";
            m_rvtLmvUnitMap.Add(UnitTypeId.Meters, unitToLMV);

            unitToLMV = "decimeter";
            m_rvtLmvUnitMap.Add(UnitTypeId.Decimeters, unitToLMV);
            unitToLMV = "centimeter";
            m_rvtLmvUnitMap.Add(UnitTypeId.Centimeters, unitToLMV);
             unitToLMV = "millimeter"; 
             m_rvtLmvUnitMap.Add(UnitTypeId.Millimeters, unitToLMV);

            unitToLMV = "foot"; 
            m_rvtLmvUnitMap.Add(UnitTypeId.Feet, unitToLMV);

            unitToLMV = "foot";
            m_rvtLmvUnitMap.Add(UnitTypeId.FeetFractionalInches, unitToLMV);
              unitToLMV = "inch";
             m_rvtLmvUnitMap.Add(UnitTypeId.Inches, unitToLMV);
            unitToLMV = "inch";
            m_rvtLmvUnitMap.Add(UnitTypeId.FractionalInches, unitToLMV);
        }

        /**
         * \brief Export all the spatial elements of the given 3D view
         * \param vi3d the 3D view
         */
        private void ExportSpatialElements(View3D vi3d)
        {
            // Rooms and spaces are exported only for the master view; a null view exports nothing.
            if (m_isMasterView && vi3d != null)
            {
                Parameter phaseParam = vi3d.get_Parameter(BuiltInParameter.VIEW_PHASE);

                // Without a view phase there is nothing to match against, so no spatial element is
                // exported.
                if (phaseParam != null)
                {
                    FilteredElementCollector eleCol = new FilteredElementCollector(vi3d.Document);
                    eleCol.OfClass(typeof(SpatialElement));

                    foreach (Element ele in eleCol)
                    {
                        // The collector also returns other SpatialElement subclasses; only rooms
                        // and spaces pass this test.
                        if (ele is Autodesk.Revit.DB.Architecture.Room || ele is Autodesk.Revit.DB.Mechanical.Space)
                        {
                            //export the Room
                            Parameter phaseCreateParam = ele.get_Parameter(BuiltInParameter.SPACE_ASSOC_PHASE_CALC);
                            // Phases are compared by their display strings; an element is exported
                            // only when its calculation phase has the same display value as the
                            // view phase.
                            if (phaseCreateParam != null && phaseCreateParam.AsValueString() == phaseParam.AsValueString())
                            {
                                // A failure in one spatial element is logged and reported, and the
                                // loop continues with the next one.
                                try
                                {
                                    m_currElem = ele;
                                    // The constructor takes an int, so the 64-bit id is cast here;
                                    // the full value is stored in ElementId below.
                                    m_currentInstanceGeometry = new InstanceGeometry((int)RevitIdUtils.ElementIdToInt64(ele.Id));
                                    m_currentInstanceGeometry.Transform = Transform.Identity;
                                    m_currentInstanceGeometry.AddSpatialElement(m_currElem as SpatialElement, vi3d);
                                    // A null Parent marks this node as a root for the writer.
                                    m_currentInstanceGeometry.Parent = null;
                                    m_currentInstanceGeometry.ElementId = RevitIdUtils.ElementIdToInt64(m_currElem.Id);
                                    m_currentInstanceGeometry.UniqueId = m_currElem.UniqueId;
                                    WriteInstanceGeometryIntoLMV(m_currElem, m_currentInstanceGeometry);
                                }
                                catch (Exception ex)
                                {
                                    string logMessage = string.Format(
                                        "Error exporting spatial element {1} for view 3D {0} phase \"{2}\". Skip the spatial element.",
                                        vi3d.Id.ToString(),
                                        ele.Id.ToString(),
                                        phaseParam.AsValueString());

                                    Log.Warn(logMessage, ex);
                                    ExceptionReporter.Report(logMessage, ex);
                                }
                                finally
                                {
                                    // Clears the per-element state even after a failure, so later
                                    // callbacks never see a spatial element as the current
                                    // element.
                                    m_currentInstanceGeometry?.Dispose();
                                    m_currentInstanceGeometry = null;
                                    m_currElem = null;
                                }
                            }
                        }
                        ele?.Dispose();
                    }
                    eleCol?.Dispose();
                }
            }

            // Keeps the exporter reachable until the method ends, so a finalizer cannot release
            // native resources while they are still in use.
            GC.KeepAlive(this);
        }

        /**
         * \brief Add a view info into package
         * \param node the view info
         */
        private void AddCamera(ViewNode node)
        {
            // Only the first call allocates the camera; later views reuse the same object.
            if (null == m_camera)
            {
                m_camera = new CameraInformation();
            }

            CameraInfo cameraInfo = node.GetCameraInfo();
            bool isPerspective = cameraInfo.IsPerspective;
            ViewOrientation3D orientation = m_view.GetOrientation();
            m_camera.TargetDistance = (float)cameraInfo.TargetDistance;

            if (isPerspective)
            {
                // The horizontal FOV is 2·atan(HorizontalExtent / (2·TargetDistance)). For
                // example, an extent of 2 at distance 1 gives 2·atan(1) = π/2 ≈ 1.571 rad.
                double distance = cameraInfo.TargetDistance * 2;
                float hFOV = (float)(2 * Math.Atan(cameraInfo.HorizontalExtent / distance));
                m_camera.FOV = hFOV;
            }
            else
            {
                // Orthographic views get an FOV of 0, and OrthoHeight below carries their size.
                m_camera.FOV = 0.0f;
            }

            m_camera.IsPerspective = isPerspective;

            {
                float pX = (float)orientation.EyePosition.X;
                float pY = (float)orientation.EyePosition.Y;
                float pZ = (float)orientation.EyePosition.Z;

                m_camera.CameraPosition.Set(pX, pY, pZ);

                float forwardX = (float)orientation.ForwardDirection.X;
                float forwardY = (float)orientation.ForwardDirection.Y;
                float forwardZ = (float)orientation.ForwardDirection.Z;

                m_camera.ForwardDirection.Set(forwardX, forwardY, forwardZ);

                float upX = (float)orientation.UpDirection.X;
                float upY = (float)orientation.UpDirection.Y;
                float upZ = (float)orientation.UpDirection.Z;

                m_camera.UpDirection.Set(upX, upY, upZ);

                // The aspect ratio is width over height; for example, extents of 16 and 9 give
                // about 1.778.
                float aspectRatio = (float)(cameraInfo.HorizontalExtent / cameraInfo.VerticalExtent);
                m_camera.AspectRatio = aspectRatio;

                float orthogonalH = (float)cameraInfo.VerticalExtent;
                m_camera.OrthoHeight = orthogonalH;
            }

            GC.KeepAlive(this);
        }

        /**
         * \brief Link the geometry node to the database.
         * \param[in] elem in which the instance geometry node belong to.
         * \param[in] pNode in which the geometry will be linked to.
         * \return the id in db
         */
        unsafe private long LinkGNodeToPropertyDb(Element elem, InstanceTreeNode* pNode)
        {
            // Returns -1 when there is no database, 0 when no entity matches, and otherwise the
            // matched entity id.
            if (null == m_dbManager)
            {
                return -1;
            }

            long id;

            // The link is null for elements of the host document, so the id is generated without a
            // link qualifier.
            RevitLinkInstance link = m_links.Count == 0 ? null : m_links.Peek();

            // Try to match element with Unique Id prefixed with document file name
            id = m_dbManager.FindEntityId(RevitIdUtils.GenerateGlobalUniqueId(link, elem));

            // An id of 0 means the lookup failed; the node stays unlinked and no viewable is
            // recorded.
            if (id == 0)
            {
                string warningMsg = "Can't get parent db id for element:{0}";
                Log.WarnFormat(warningMsg, elem.Id);
                return id;
            }

            // Links the native tree node to the entity and records that the entity appears in the
            // current view.
            LMVTK_Interop.LinkInstanceTreeNodeToPropertyDb(pNode, (ulong)id);
            m_dbManager.AddViewableToElement(m_viewId, id);
            GC.KeepAlive(this);
            return id;
        }

        /// <summary>
        /// To check if current element is cut by the section box.
        /// </summary>
        /// <returns>the result.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CalculateIsCurrentElementCut()
        {
            try
            {
                bool isCurrentElementCut = false;

                // Checks against the section box first, because an intersecting bounding box
                // settles the result without querying the cut utilities.
                if (m_isSectionBoxEnabled)
                {
                    // Elements without a model bounding box skip the section-box test and go to
                    // the cut check below.
                    BoundingBoxXYZ boundingBoxXYZ = m_currElem.get_BoundingBox(null);
                    if(boundingBoxXYZ!=null)
                    {
                        // The box is grown by a 1e-8 tolerance before the test, so a box that only
                        // touches the section box still counts as intersecting.
                        LMVTK_Interop.EnlargeBoundingBox(boundingBoxXYZ, 1e-8);
                        isCurrentElementCut = IsBoundingBoxIntersectWithSectionBox(boundingBoxXYZ);

                        if (isCurrentElementCut)
                        {
                            GC.KeepAlive(this);
                            return isCurrentElementCut;
                        }
                    }
                }


                // Otherwise, the element counts as cut only if another solid or a void instance
                // cuts it.
                byte cutFlag = (byte)( ((SolidSolidCutUtils.GetCuttingSolids(m_currElem).Count > 0) ||
                    (InstanceVoidCutUtils.GetCuttingVoidInstances(m_currElem).Count > 0)) ? 1 : 0);

                GC.KeepAlive(this);

                return cutFlag != 0 ? true : false;
            }
            catch (Exception)
            {
                // Any failure, including a null current element, is treated as not cut, so the
                // element goes through the symbol-cache path.
                return false;
            }
        }

        /// <summary>
        /// Start the exporter
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Start()
        {
            using (AccumulativeLogTimer.Accumulator _acc_=new AccumulativeLogTimer.Accumulator( "RVT2LMV::RevitExporter::Start"))
            {

                // Opens the property-database transaction before any element is linked.
                m_dbManager?.BeginTransaction();

                string msg = "Start exporting geometry...";
                Log.Info(msg);
                GC.KeepAlive(this);
                return true;
            }
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public virtual bool IsCanceled()
        {
            return m_canceled;
        }

        unsafe public virtual void OnViewEnd(ElementId elementId)
        {
            using (AccumulativeLogTimer.Accumulator _acc_=new AccumulativeLogTimer.Accumulator( "RVT2LMV::RevitExporter::OnViewEnd"))
            {

                // At the end of a view, clears native tree nodes left empty on the node stack.
                LMVTK_Interop.ResetEmptyTreeNodeStack((std.NodeStack*)m_nodeStacks);
                string debugMsg = "RVT2LMV::RevitExporter::OnViewEnd {0}";
                Log.DebugFormat(debugMsg, elementId);
            }
            GC.KeepAlive(this);
        }

        public virtual RenderNodeAction OnElementBegin(ElementId elementId)
        {

            string debugMsg = "RVT2LMV::RevitExporter::OnElementBegin {0}";
            Log.DebugFormat(debugMsg, elementId);

            using (AccumulativeLogTimer.Accumulator _acc_=new AccumulativeLogTimer.Accumulator( "RVT2LMV::RevitExporter::OnElementBegin"))
            {

                // The id is resolved in the linked document while a link is being traversed, and
                // in the host document otherwise.
                Element ele = GetCurrentDocument().GetElement(elementId);

                m_currElem = ele;

                // A link instance is pushed here and popped in OnLinkEnd.
                RevitLinkInstance link = ele is RevitLinkInstance ? ele as RevitLinkInstance : null;

                if (null != link)
                {
                    m_links.Push(link);
                }

                // Computed once per element; it decides whether every instance within the element
                // may share cached symbol geometry.
                m_isCurrentElementCut = CalculateIsCurrentElementCut();

                // Fresh root node for the element; callbacks up to OnElementEnd attach children
                // and geometry to it.
                m_currentInstanceGeometry = new InstanceGeometry((int)RevitIdUtils.ElementIdToInt64(elementId));
                m_currentInstanceGeometry.Transform = Transform.Identity;

                GC.KeepAlive(this);
            }
            return RenderNodeAction.Proceed;
        }

        public virtual void OnElementEnd(ElementId elementId)
        {
            using (AccumulativeLogTimer.Accumulator _acc_=new AccumulativeLogTimer.Accumulator( "RVT2LMV::RevitExporter::OnElementEnd"))
            {
                if (null != m_currentInstanceGeometry)
                {
                    try
                    {
                        // A null element from GetElement in OnElementBegin reaches this point,
                        // where it is logged and skipped.
                        if (null != m_currElem)
                        {
                            // remove the extra instance node around instance with singular sub instance which contains no valid geometry itself
                            while (!m_currentInstanceGeometry.IsValid()
                                && m_currentInstanceGeometry.SubInstanceCount == 1 && (m_currentInstanceGeometry.Transform == null || m_currentInstanceGeometry.Transform.IsIdentity)
                                )
                            {
                                // Promotes the only child. For example, an element whose geometry
                                // sits entirely in one identity-transform instance becomes that
                                // instance.
                                m_currentInstanceGeometry = m_currentInstanceGeometry.SubInstances[0];
                            }
                            // Detaches the promoted node so the writer treats it as the root.
                            m_currentInstanceGeometry.Parent = null;
                            m_currentInstanceGeometry.ElementId = RevitIdUtils.ElementIdToInt64(elementId);
                            m_currentInstanceGeometry.UniqueId = m_currElem.UniqueId;
                            InstanceGeometry currentInstancGeometry = m_currentInstanceGeometry;
                            // Only a valid tree is written, and the symbol cache is cleared only
                            // after a write.
                            if (currentInstancGeometry != null && InstanceGeometry.IsValid(currentInstancGeometry))
                            {
                                WriteInstanceGeometryIntoLMV(m_currElem, m_currentInstanceGeometry);
                                m_symbolGeometry.Clear();
                            }
                        }
                        else
                        {
                            string msg = "Can't get element from Id : {0}";
                            Log.WarnFormat(msg, elementId);
                        }
                    }
                    catch (Exception e)
                    {
                        string s = "Error in RevitExporter::OnElementEnd";
                        Log.Error(s, e);
                        // Records the element id and error text so the caller can report the
                        // element as skipped.
                        m_messages.Add(new GeometryNodeMessage(GeometryNodeMessageType.Error, ErrorCodes.ExportIgnoredElement, elementId.ToString(), e.Message));
                    }
                    // Disposes the current root, which is the promoted child if collapsing
                    // happened. It is then set to null, so geometry needs a new OnElementBegin.
                    m_currentInstanceGeometry?.Dispose();
                    m_currentInstanceGeometry = null;
                }
                else
                {
                    string msg = "Null current instance geometry for element {0} on calling RVT2LMV::RevitExporter::OnElementEnd";
                    Log.WarnFormat(msg, elementId);
                }

                string debugMsg = "RVT2LMV::RevitExporter::OnElementEnd {0}";
                Log.DebugFormat(debugMsg, elementId);
            }

            GC.KeepAlive(this);
        }

        private void DisposeManagedResources()
        {
            // Each collection is cleared; the as-IDisposable casts dispose only when the runtime
            // collection type implements IDisposable.
            m_messages.Clear();
            (m_messages as IDisposable)?.Dispose();
            m_linkedDocs.Clear();
            (m_linkedDocs as IDisposable)?.Dispose();
            m_links.Clear();
            (m_links as IDisposable)?.Dispose();
            m_symbols.Clear();
            (m_symbols as IDisposable)?.Dispose();
            m_symbolGeometry.Clear();
            (m_symbolGeometry as IDisposable)?.Dispose();
            m_currentInstanceGeometry?.Dispose();
            ReleaseNativeResources();
        }

        public virtual RenderNodeAction OnFaceBegin(FaceNode node)
        {
            return RenderNodeAction.Proceed;
        }

        public virtual void OnFaceEnd(FaceNode node)
        {
        }

        public virtual RenderNodeAction OnInstanceBegin(InstanceNode node)
        {
            // The instance transform comes from the node as a GroupNode and is applied relative to
            // its parent.
            GroupNode parentNode = node;
            InstanceGeometry instGeometry;
            SymbolGeometryId geomId = node.GetSymbolGeometryId();
            ElementId symbolId = geomId.SymbolId;
            {
                string debugMsg = "RVT2LMV::RevitExporter::OnInstanceBegin for symbol {0}";
                Log.DebugFormat(debugMsg, symbolId);
            }
            using (AccumulativeLogTimer.Accumulator _acc_ = new AccumulativeLogTimer.Accumulator("RVT2LMV::RevitExporter::OnInstanceBegin"))
            {
                // The new child's index is the number of siblings already added; for example, the
                // third child gets 2. A root from OnElementBegin must already exist.
                instGeometry = new InstanceGeometry(m_currentInstanceGeometry.SubInstanceCount);
                instGeometry.SymbolId = RevitIdUtils.ElementIdToInt64(symbolId);
                instGeometry.SymbolUniqueId = geomId.AsUniqueIdentifier();
                instGeometry.Transform = parentNode.GetTransform();
                m_currentInstanceGeometry.AddSubInstance(instGeometry);
                // Makes the child current until OnInstanceEnd moves back up to its Parent.
                m_currentInstanceGeometry = instGeometry;
            }
            return RenderNodeAction.Proceed;
        }

        public virtual void OnInstanceEnd(InstanceNode node)
        {
            using (AccumulativeLogTimer.Accumulator _acc_=new AccumulativeLogTimer.Accumulator( "RVT2LMV::RevitExporter::OnInstanceEnd"))
            {
                // If the element is not cut, the first instance of a symbol stores its gathered
                // geometry and curves in the cache, and later instances take the cached objects
                // instead of their own.
                if (!string.IsNullOrEmpty(m_currentInstanceGeometry.SymbolUniqueId))
                {
                    if (m_symbolGeometry.ContainsKey(m_currentInstanceGeometry.SymbolUniqueId) && !m_isCurrentElementCut)
                    {
                        var symbol = m_symbolGeometry[m_currentInstanceGeometry.SymbolUniqueId];
                        m_currentInstanceGeometry.Geometry = symbol.Geometry;
                        m_currentInstanceGeometry.CurvesList = symbol.CurvesList;
                    }
                    else if (!m_symbolGeometry.ContainsKey(m_currentInstanceGeometry.SymbolUniqueId) && !m_isCurrentElementCut)
                    {
                        SymbolGeometry symbol = new SymbolGeometry(m_currentInstanceGeometry.SymbolUniqueId);
                        symbol.Geometry = m_currentInstanceGeometry.Geometry;
                        symbol.CurvesList = m_currentInstanceGeometry.CurvesList;
                        m_symbolGeometry[m_currentInstanceGeometry.SymbolUniqueId] = symbol;
                    }
                }

                // An instance with no valid geometry and no transform gets the invalid symbol id.
                if (!m_currentInstanceGeometry.IsValid() && m_currentInstanceGeometry.Transform == null)
                {
                    m_currentInstanceGeometry.SymbolId = SymbolGeometry.InvalidSymbolId;
                    m_currentInstanceGeometry.Transform = null;
                }

                // pop the item from the stack
                if (null != m_currentInstanceGeometry.Parent)
                {
                    // A root has no parent, so an unmatched end leaves the root current.
                    m_currentInstanceGeometry = m_currentInstanceGeometry.Parent;
                }
                string debugMsg = "RVT2LMV::RevitExporter::OnInstanceEnd for symbol {0}";
                Log.DebugFormat(debugMsg, node.GetSymbolGeometryId().AsUniqueIdentifier());
            }
            GC.KeepAlive(this);
        }

        unsafe public virtual void OnLinkEnd(LinkNode node)
        {
            using (AccumulativeLogTimer.Accumulator _acc_=new AccumulativeLogTimer.Accumulator( "RVT2LMV::RevitExporter::OnLinkEnd"))
            {
                // Pops both link stacks, which must mirror the pushes made when the link was
                // entered.
                LMVTK_Interop.ResetEmptyTreeNodeStack((std.NodeStack*)m_nodeStacks);
                m_linkedDocs.Pop();
                m_links.Pop();

                string debugMsg = "RVT2LMV::RevitExporter::OnLinkEnd of document {0}";
                Log.DebugFormat(debugMsg, node.GetDocument().PathName);
            }
            GC.KeepAlive(this);
        }

        public virtual void OnLight(LightNode node)
        {
        }

        public virtual void OnRPC(RPCNode node)
        {
        }

        public virtual void OnMaterial(MaterialNode node)
        {
            using (AccumulativeLogTimer.Accumulator _acc_=new AccumulativeLogTimer.Accumulator( "RVT2LMV::RevitExporter::OnMaterial"))
            {
                // The material is attributed to the current element and resolved in the document
                // being traversed.
                Element elm = m_currElem;

                m_matManager.AddMaterial(GetCurrentDocument(), elm.Id, node);
            }
            GC.KeepAlive(this);
        }

        public virtual void OnPolymesh(PolymeshTopology node)
        {
            // Skips the mesh when this symbol is already cached for the element and the element is
            // not cut, because OnInstanceEnd will reuse the cached geometry; for example, a second
            // instance of a cached symbol adds nothing here.
            if (string.IsNullOrEmpty(m_currentInstanceGeometry.SymbolUniqueId) ||
                    !m_symbolGeometry.ContainsKey(m_currentInstanceGeometry.SymbolUniqueId) || m_isCurrentElementCut)
            {
                using (AccumulativeLogTimer.Accumulator _acc_=new AccumulativeLogTimer.Accumulator( "RVT2LMV::RevitExporter::OnPolymesh"))
                {
                    m_currentInstanceGeometry.AppendMesh(m_matManager.currentIndex, node);
                }
            }
            GC.KeepAlive(this);
        }

        public virtual RenderNodeAction OnCurve(CurveNode node)
        {
            // Uses the same rule as OnPolymesh: curves are cached only when no cached symbol
            // geometry will be reused.
            if (string.IsNullOrEmpty(m_currentInstanceGeometry.SymbolUniqueId) ||
                !m_symbolGeometry.ContainsKey(m_currentInstanceGeometry.SymbolUniqueId) || m_isCurrentElementCut)
            {
                using (AccumulativeLogTimer.Accumulator _acc_=new AccumulativeLogTimer.Accumulator( "RVT2LMV::RevitExporter::OnCurve"))
                {
                    Curve curve = node.GetCurve();

                    CacheCurve(curve);
                }
            }
            return RenderNodeAction.Proceed;
        }

        public virtual RenderNodeAction OnPolyline(PolylineNode node)
        {
            return RenderNodeAction.Proceed;
        }

        public virtual RenderNodeAction OnPoint(PointNode node)
        {
            return RenderNodeAction.Proceed;
        }

        public virtual void OnLineSegment(LineSegment node)
        {
        }

        public virtual void OnPolylineSegments(PolylineSegments node)
        {
        }

        public virtual void OnText(TextNode node)
        {
        }

        /// <summary>
        /// Returns the innermost linked document while inside a link, and otherwise the host
        /// document.
        /// </summary>
        Document GetCurrentDocument()
        {
            Document currDoc = m_doc;
            if (m_linkedDocs.Count != 0)
                currDoc = m_linkedDocs.Peek();

            GC.KeepAlive(this);

            return currDoc;
        }

        /// <summary>
        /// Grows the scene box one axis at a time; for example, a current min of (0,0,0) and a box
        /// min of (-1,2,3) give (-1,0,0).
        /// </summary>
        private void ExtendBy(Float3 min, Float3 max)
        {
            m_isSceneBboxInitialized = true;
            m_sceneBboxMin.Set(
                Math.Min(m_sceneBboxMin.Get(0), min.Get(0)),
                Math.Min(m_sceneBboxMin.Get(1), min.Get(1)),
                Math.Min(m_sceneBboxMin.Get(2), min.Get(2))
                );

            m_sceneBboxMax.Set(
                Math.Max(m_sceneBboxMax.Get(0), max.Get(0)),
                Math.Max(m_sceneBboxMax.Get(1), max.Get(1)),
                Math.Max(m_sceneBboxMax.Get(2), max.Get(2))
                );

            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // An explicit dispose releases managed collections and then native resources through
            // DisposeManagedResources; a finalizer-path call releases only native resources.
            if (disposing)
            {
                DisposeManagedResources();
            }
            else
            {
                ReleaseNativeResources();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Native resources are already released at this point, so finalization is suppressed.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
