/*
 * Wraps a Revit structural analytical panel as a Dynamo node type that is created from a Dynamo
 * surface or derived from a physical element, and edits its contour, structural role and openings.
 * ByElement first looks up an analytical panel already associated with the element and reuses it,
 * or else builds one from the largest face of the element's location. It then copies thickness,
 * role and material from the element and reconciles openings against the inner loops of that face.
 * Every document change is bracketed by EnsureInTransaction and TransactionTaskDone on the shared
 * Dynamo transaction manager.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using AnalyticalAutomation.RevitElements;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;
using DynamoCoreExtensionsTeltaLia;
using DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt;
using DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt;
using System;
using System.Collections.Generic;
using System.Linq;
using RevitServices.Persistence;
using RevitServices.Transactions;
using Element = Revit.Elements.Element;
using DynamoDB = Autodesk.DesignScript.Geometry;
using DynamoSurface = AnalyticalAutomation.Geometry.Surface;
using SuppsDynCore = DynamoCoreExtensionsTeltaLia.GallarioDynCore;

namespace AnalyticalAutomation.AnalyticalElements
{
    /// <summary>
    /// An Analytical Panel.
    /// </summary>
    [DynamoServices.RegisterForTrace]
    public class AnalyticalPanel : AnalyticalElement
    {
        #region InternalProperties

        /// <summary>
        /// The wrapped Revit panel; set only through InternalSetAnalyticalPanel, and it may be null
        /// or no longer valid, which Surface, Openings and ToString check before use.
        /// </summary>
        internal Autodesk.Revit.DB.Structure.AnalyticalPanel InternalAnalyticalPanel { get; private set; }

        public override Autodesk.Revit.DB.Element InternalElement
        {
            get { return InternalAnalyticalPanel; }
        }

        /// <summary>
        /// Resolves the element through the document's analytical-to-physical association manager
        /// and returns the associated panel. It returns null for a null element, a missing manager,
        /// an element with no association, or an associated element that is not an AnalyticalPanel.
        /// </summary>
        private static Autodesk.Revit.DB.Structure.AnalyticalPanel getTracedAnalyticalPanelIfExists(Element element)
        {
            if (element == null) return null;

            Autodesk.Revit.DB.Structure.AnalyticalToPhysicalAssociationManager analyticalToPhysicalAssociationManager = Autodesk.Revit.DB.Structure.AnalyticalToPhysicalAssociationManager.GetAnalyticalToPhysicalAssociationManager(RevitShared.Document);
            if (analyticalToPhysicalAssociationManager == null || !analyticalToPhysicalAssociationManager.HasAssociation(element.InternalElement.Id)) return null;

            ElementId associatedElementId = analyticalToPhysicalAssociationManager.GetAssociatedElementId(element.InternalElement.Id);
            if (!(RevitShared.Document.GetElement(associatedElementId) is Autodesk.Revit.DB.Structure.AnalyticalPanel analyticalPanel)) return null;

            return analyticalPanel;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Wraps an existing Revit panel without changing its geometry.
        /// </summary>
        private AnalyticalPanel(Autodesk.Revit.DB.Structure.AnalyticalPanel analyticalPanel)
        {
            SafeInit(() => InitExistingAnalyticalPanel(analyticalPanel));
        }

        /// <summary>
        /// Wraps an existing Revit panel and then replaces its outer contour with the given loop;
        /// ByElement uses it when the traced panel's surface no longer matches the element's
        /// location.
        /// </summary>
        private AnalyticalPanel(CurveLoop curveLoop, Autodesk.Revit.DB.Structure.AnalyticalPanel analyticalPanel)
        {
            SafeInit(() => InitExistingAnalyticalPanel(analyticalPanel));
            // Runs after SafeInit, so it needs InternalAnalyticalPanel to be set by then.
            setCurveLoop(curveLoop);
        }

        private AnalyticalPanel(CurveLoop curveLoop)
        {
            SafeInit(() => InitNewAnalyticalPanel(curveLoop));
        }

        private void InitExistingAnalyticalPanel(Autodesk.Revit.DB.Structure.AnalyticalPanel analyticalPanel)
        {
            InternalSetAnalyticalPanel(analyticalPanel);
        }

        private void InitNewAnalyticalPanel(CurveLoop curveLoop)
        {
            // Creates a new Revit panel in the shared document from the outer curve loop; openings
            // are added separately afterwards.
            Autodesk.Revit.DB.Structure.AnalyticalPanel newAnalyticalPanel = Autodesk.Revit.DB.Structure.AnalyticalPanel.Create(RevitShared.Document, curveLoop);
            InternalSetAnalyticalPanel(newAnalyticalPanel);
        }

        /// <summary>
        /// Keeps the Revit panel together with its id and unique id; AddOpeningBySurface later uses
        /// InternalElementId as the host id for new openings.
        /// </summary>
        private void InternalSetAnalyticalPanel(Autodesk.Revit.DB.Structure.AnalyticalPanel analyticalPanel)
        {
            InternalAnalyticalPanel = analyticalPanel;
            InternalElementId = analyticalPanel.Id;
            InternalUniqueId = analyticalPanel.UniqueId;
        }

        #endregion

        #region Methods

        [IsVisibleInDynamoLibrary(false)]
        public void SetSurface(DynamoDB.Surface surface)
        {
            // Validation runs with openings allowed, yet only the outer curve loop of the surface
            // is applied; existing openings are not touched here.
            if (!DynamoSurface.IsValidForAnalyticalPanelWithStatus(surface, true, out DynamoSurface.SurfaceValidForAnalyticalPanelStatus surfaceStatus))
                throw new Exception(string.Format(Properties.Resources.R114, surfaceStatus.Message, nameof(surface)));

            // The document is regenerated inside the transaction before the surface is converted
            // and the new outer contour is set.
            TransactionManager.Instance.EnsureInTransaction(RevitShared.Document);
            RevitShared.Document.Regenerate();
            setCurveLoop(surface.SuppsDynRvt().GetCurveLoop());
            TransactionManager.Instance.TransactionTaskDone();
        }

        private void setCurveLoop(CurveLoop curveLoop)
        {
            InternalAnalyticalPanel.SetOuterContour(curveLoop);
        }

        public DynamoDB.Surface Surface
        {
            get
            {
                // Converts the panel's current outer contour back into a Dynamo surface, or
                // returns null when the panel is missing or deleted.
                return InternalAnalyticalPanel != null && InternalAnalyticalPanel.IsValidObject ? InternalAnalyticalPanel.GetOuterContour().SuppsDynRvt().GetSurface() : null;
            }
        }

        public object StructuralRole
        {
            get
            {
                return InternalAnalyticalPanel.StructuralRole;
            }
        }

        /// <summary>
        /// A null role becomes StructuralRoleNonStructural; returns this panel so calls can be
        /// chained.
        /// </summary>
        public AnalyticalPanel SetStructuralRole(AnalyticalStructuralRole? structuralRole)
        {
            if (structuralRole == null) structuralRole = AnalyticalStructuralRole.StructuralRoleNonStructural;
            TransactionManager.Instance.EnsureInTransaction(RevitShared.Document);
            InternalAnalyticalPanel.StructuralRole = (AnalyticalStructuralRole)structuralRole;
            TransactionManager.Instance.TransactionTaskDone();
            return this;
        }

        /// <summary>
        /// Rejects family documents, a null surface and surfaces that fail panel validation, each
        /// with an exception.
        /// </summary>
        public static AnalyticalPanel BySurface(
            DynamoDB.Surface surface,
            bool includeOpenings = true
            )
        {
            if (RevitShared.Document.IsFamilyDocument) throw new Exception(Properties.Resources.R115);
            if (surface == null) throw new ArgumentNullException(nameof(surface));
            if (!DynamoSurface.IsValidForAnalyticalPanelWithStatus(surface, includeOpenings, out DynamoSurface.SurfaceValidForAnalyticalPanelStatus surfaceStatus))
                throw new Exception(string.Format(Properties.Resources.R116, surfaceStatus.Message, nameof(surface)));

            // Collapses the input to a single surface so that the first entry of the outer and
            // inner perimeter lists describes it.
            surface = surface.GallarioDynCore().GetSingleSurface();
            var surfaceSuppsDynCore = new SuppsDynCore.Geometry.SurfaceGallarioDynCore<DynamoDB.Surface>(surface);
            // The host surface is patched from the outer perimeter only, so the panel's contour
            // has no holes; the inner perimeters become separate opening surfaces on the next
            // line.
            DynamoDB.Surface hostSurface = DynamoDB.Surface.ByPatch(surfaceSuppsDynCore.OuterPerimeterCurves[0]);
            List<DynamoDB.Surface> newOpeningsSurfaces = surfaceSuppsDynCore.InnerPerimeterCurves[0].Select(x => DynamoDB.Surface.ByPatch(x)).ToList();
            // Creating the panel before adding openings matters, because AddOpeningBySurface
            // validates each opening against an existing host panel.
            var newAnalyticalPanel = new AnalyticalPanel(hostSurface.SuppsDynRvt().GetCurveLoop());
            handleOpenings(includeOpenings, newAnalyticalPanel, newOpeningsSurfaces);
            return newAnalyticalPanel;
        }

        /// <summary>
        /// Creates or updates a panel from a physical element. With updateGeometry false and a
        /// traced panel present, the panel is wrapped unchanged and geometry, thickness and
        /// openings are left alone. Returns null when the element has no usable polysurface
        /// location.
        /// </summary>
        [NodeCategory("Create")]
        public static AnalyticalPanel ByElement(Element element,
            bool updateGeometry = true,
            bool updateParameters = true,
            bool? addAssociation = true,
            bool includeOpenings = true)
        {
            //Check context
            if (RevitShared.Document.IsFamilyDocument) throw new Exception(Properties.Resources.R115);
            if (element == null) throw new ArgumentNullException(nameof(element));
            if (!RevitElements.Element.HasActualLocationValidForAnalyticalPanelWithStatus(element, includeOpenings, out RevitElements.Element.ElementValidForAnalyticalPanelStatus elementStatus))
                throw new Exception(string.Format(Properties.Resources.R111, elementStatus.Message, nameof(element), element.Id));

            //Create
            AnalyticalPanel newAnalyticalPanel;
            // A non-null result means the element already has an associated panel, which is
            // updated instead of creating a duplicate.
            Autodesk.Revit.DB.Structure.AnalyticalPanel tracedAnalyticalPanel = getTracedAnalyticalPanelIfExists(element);
            if (tracedAnalyticalPanel == null)
            {
                //Not tracing an analytical panel
                //Get location surface if any
                DynamoDB.Surface newAnalyticalPanelSurface = getBiggestLocationSurface(element, out List<DynamoDB.Surface> newOpeningsSurfaces);
                // No polysurface location, so no panel is created.
                if (newAnalyticalPanelSurface == null) return null;

                //Create analytical panel
                newAnalyticalPanel = new AnalyticalPanel(newAnalyticalPanelSurface.SuppsDynRvt().GetCurveLoop());
                newAnalyticalPanel.deriveGeometricalParameters(element);
                handleOpenings(includeOpenings, newAnalyticalPanel, newOpeningsSurfaces);
            }
            else
            {
                //Tracing an analytical panel
                if (!updateGeometry)
                {
                    //Get living (no updated)
                    newAnalyticalPanel = new AnalyticalPanel(tracedAnalyticalPanel);
                }
                else
                {
                    //Get location surface if any
                    DynamoDB.Surface newAnalyticalPanelSurface = getBiggestLocationSurface(element, out List<DynamoDB.Surface> newOpeningsSurfaces);
                    // The location surface is compared with the traced panel's contour; if they
                    // are almost equal, the contour is kept, otherwise only the outer loop is
                    // replaced. Thickness and openings are refreshed in both cases.
                    if (newAnalyticalPanelSurface == null) return null;

                    //Check if current living AP has same surface as new AP
                    bool hasSameSurface = newAnalyticalPanelSurface.GallarioDynCore().IsAlmostEqualTo(tracedAnalyticalPanel.GetOuterContour().SuppsDynRvt().GetSurface());

                    //Update AP
                    newAnalyticalPanel = hasSameSurface ?
                        new AnalyticalPanel(tracedAnalyticalPanel) :
                        new AnalyticalPanel(newAnalyticalPanelSurface.SuppsDynRvt().GetCurveLoop(), tracedAnalyticalPanel);
                    newAnalyticalPanel.deriveGeometricalParameters(element);
                    handleOpenings(includeOpenings, newAnalyticalPanel, newOpeningsSurfaces);
                }
            }

            // Role and material are copied only when updateParameters is true; otherwise the panel
            // keeps its current values.
            if (updateParameters) newAnalyticalPanel.deriveNonGeometricalParameters(element);
            // addAssociation is three-valued: null leaves any association as it is, true
            // associates the element, and false passes null to AssociateElement.
            if (addAssociation != null)
            {
                if ((bool)addAssociation) newAnalyticalPanel.AssociateElement(element, true);
                else newAnalyticalPanel.AssociateElement(null, true);
            }

            return newAnalyticalPanel;
        }

        /// <summary>
        /// Picks the face with the largest area from the element's polysurface location and returns
        /// it patched from its outer perimeter. The inner perimeters are returned as separate
        /// patched surfaces for openings.
        /// </summary>
        private static DynamoDB.Surface getBiggestLocationSurface(Element element, out List<DynamoDB.Surface> innerSurfaces)
        {
            //Does it have location? Is the location valid?
            if (!(RevitElements.Element.GetActualLocation(element) is DynamoDB.PolySurface elementPolySurface))
            {
                // The out list is always assigned, empty here, so callers never receive a null
                // list.
                innerSurfaces = new List<DynamoDB.Surface>();
                return null;
            }

            //Get the biggest location surface
            List<DynamoDB.Surface> locationSurfaces = elementPolySurface.Explode().Cast<DynamoDB.Surface>().ToList();
            // The comparer is reversed (s2 against s1), so the list is sorted by descending area;
            // for areas 2, 10 and 5 the order becomes 10, 5, 2 and the 10 face is chosen.
            locationSurfaces.Sort((s1, s2) => { return s2.Area.CompareTo(s1.Area); });
            var analyticalPanelSurfaceSuppsDynCore = new SuppsDynCore.Geometry.SurfaceGallarioDynCore<DynamoDB.Surface>(locationSurfaces.FirstOrDefault());
            DynamoDB.Surface newAnalyticalPanelSurface = DynamoDB.Surface.ByPatch(analyticalPanelSurfaceSuppsDynCore.OuterPerimeterCurves[0]);
            // Each inner loop becomes its own patched surface, one per hole in the chosen face.
            innerSurfaces = analyticalPanelSurfaceSuppsDynCore.InnerPerimeterCurves[0].Select(x => DynamoDB.Surface.ByPatch(x)).ToList();

            return newAnalyticalPanelSurface;
        }

        /// <summary>
        /// Reconciles the panel's openings with the wanted surfaces by near-equality of geometry.
        /// For example, with existing openings A and B and wanted surfaces B' (almost equal to B)
        /// and C, A is deleted, B is kept and C is added. With includeOpenings false, every
        /// existing opening is removed.
        /// </summary>
        private static void handleOpenings(bool includeOpenings, AnalyticalPanel analyticalPanel, List<DynamoDB.Surface> newOpeningsSurfaces)
        {
            if (includeOpenings)
            {
                //Delete existing Openings if they are not in the new ones
                foreach (AnalyticalOpening existingAnalyticalOpening in analyticalPanel.Openings)
                {
                    // Openings returns a freshly built array, so deleting an opening inside this
                    // loop does not change the sequence being enumerated.
                    if (!newOpeningsSurfaces.Any(x => x.GallarioDynCore().IsAlmostEqualTo(existingAnalyticalOpening.Surface)))
                        analyticalPanel.RemoveOpening(existingAnalyticalOpening);
                }

                //Add new Openings if they are not in the existing ones
                foreach (DynamoDB.Surface newOpeningsSurface in newOpeningsSurfaces)
                {
                    // Openings is read again for each surface, so openings removed above and ones
                    // just added are accounted for.
                    if (!analyticalPanel.Openings.Any(x => x.Surface.GallarioDynCore().IsAlmostEqualTo(newOpeningsSurface)))
                        analyticalPanel.AddOpeningBySurface(newOpeningsSurface);
                }
            }
            else
            {
                //Delete existing Openings
                if (analyticalPanel.Openings.Length > 0) analyticalPanel.RemoveOpenings(analyticalPanel.Openings.ToList());
            }
        }

        /// <summary>
        /// Thickness is the only geometric parameter taken from the element.
        /// </summary>
        private void deriveGeometricalParameters(Element element)
        {
            setThickness(element);
        }

        /// <summary>
        /// Resets the thickness to zero.
        /// </summary>
        private void cleanGeometricalParameters()
        {
            InternalAnalyticalPanel.Thickness = 0.0;
        }

        /// <summary>
        /// Role is set before material; each one depends only on the element's category.
        /// </summary>
        private void deriveNonGeometricalParameters(Element element)
        {
            setStructuralRole(element);
            setStructuralMaterial(element);
        }

        /// <summary>
        /// Resets role to non-structural and clears the material to the invalid element id.
        /// </summary>
        private void cleanNonGeometricalParameters()
        {
            InternalAnalyticalPanel.StructuralRole = AnalyticalStructuralRole.StructuralRoleNonStructural;
            InternalAnalyticalPanel.MaterialId = ElementId.InvalidElementId;
        }

        /// <summary>
        /// Walls map to the automatic wall role, floors to the automatic slab role, and every other
        /// category to non-structural.
        /// </summary>
        private void setStructuralRole(Element element)
        {
            switch (element.SuppsDynRvt().GetEnumCategory())
            {
                case BuiltInCategory.OST_Walls:
                    InternalAnalyticalPanel.StructuralRole = AnalyticalStructuralRole.StructuralRoleAutoWall;
                    break;
                case BuiltInCategory.OST_Floors:
                    InternalAnalyticalPanel.StructuralRole = AnalyticalStructuralRole.StructuralRoleAutoSlab;
                    break;
                default:
                    InternalAnalyticalPanel.StructuralRole = AnalyticalStructuralRole.StructuralRoleNonStructural;
                    break;
            }
        }

        /// <summary>
        /// Walls supply their width and floors their thickness parameter; any other category, or a
        /// floor without that parameter, gives zero.
        /// </summary>
        private void setThickness(Element element)
        {
            BuiltInCategory elementEnumCategory = element.InternalElement.Category.BuiltInCategory;
            double thickness = 0.0;
            if (elementEnumCategory == BuiltInCategory.OST_Walls) thickness = (RevitShared.Document.GetElement(element.UniqueId) as Wall).Width;
            else if (elementEnumCategory == BuiltInCategory.OST_Floors)
            {
                Parameter parameter = element.InternalElement.get_Parameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM);
                thickness = parameter != null ? parameter.AsDouble() : 0.0;
            }
            // A thickness of zero, or almost zero, leaves the panel's current thickness in place,
            // so it is not reset for other categories.
            if (!MathComparisonUtils.IsAlmostEqual(thickness, 0.0)) InternalAnalyticalPanel.Thickness = thickness;
        }

        /// <summary>
        /// Unlike thickness, the material is always written, so an element that is neither a wall
        /// nor a floor clears the panel's material to the invalid id.
        /// </summary>
        private void setStructuralMaterial(Element element)
        {
            BuiltInCategory elementEnumCategory = element.SuppsDynRvt().GetEnumCategory();
            ElementId materialId = ElementId.InvalidElementId;
            if (elementEnumCategory == BuiltInCategory.OST_Walls)
            {
                // The structural material is looked up by parameter id among the wall type's
                // ordered parameters; a failed cast to Wall gives a null parameter and leaves the
                // invalid id.
                Parameter parameter = (RevitShared.Document.GetElement(element.UniqueId) as Wall)?
                    .WallType
                    .GetOrderedParameters()
                    .FirstOrDefault(param => param.Id.Value == -1005500); //STRUCTURAL_MATERIAL_PARAM
                if (parameter != null) materialId = parameter.AsElementId() ?? ElementId.InvalidElementId;
            }
            else if (elementEnumCategory == BuiltInCategory.OST_Floors)
            {
                materialId = (RevitShared.Document.GetElement(element.UniqueId) as Floor)?.FloorType.StructuralMaterialId ?? ElementId.InvalidElementId;
            }
            InternalAnalyticalPanel.MaterialId = materialId;
        }

        /// <summary>
        /// Adds one opening per surface in list order and skips null entries; the first invalid
        /// surface throws, and openings created before it stay in place.
        /// </summary>
        public AnalyticalPanel AddOpeningsBySurfaces(List<DynamoDB.Surface> surfaces)
        {
            if (surfaces == null) throw new ArgumentNullException(nameof(surfaces));
            foreach (DynamoDB.Surface surface in surfaces) AddOpeningBySurface(surface);
            return this;
        }

        private AnalyticalPanel AddOpeningBySurface(DynamoDB.Surface surface)
        {
            // A null surface is ignored rather than treated as an error.
            if (surface == null) return this;

            //Check
            if (!DynamoSurface.IsValidForAnalyticalOpeningWithStatus(surface, this, out DynamoSurface.SurfaceValidForAnalyticalOpeningStatus surfaceStatus))
                throw new Exception(string.Format(Properties.Resources.R116, surfaceStatus.Message, nameof(surface)));

            // Two checks run before creation: the library's validation against this panel, and
            // then Revit's own test that the curve loop is valid for an opening hosted by
            // InternalElementId.
            surface = surface.GallarioDynCore().GetSingleSurface();
            if (!Autodesk.Revit.DB.Structure.AnalyticalOpening.IsCurveLoopValidForAnalyticalOpening(surface.SuppsDynRvt().GetCurveLoop(), RevitShared.Document, InternalElementId))
                throw new Exception(string.Format(Properties.Resources.R117, nameof(surface)));

            //Create
            TransactionManager.Instance.EnsureInTransaction(RevitShared.Document);
            Autodesk.Revit.DB.Structure.AnalyticalOpening.Create(RevitShared.Document, surface.SuppsDynRvt().GetCurveLoop(), InternalElementId);
            TransactionManager.Instance.TransactionTaskDone();

            return this;
        }

        /// <summary>
        /// Removes each listed opening; a null entry is skipped, and an opening not hosted by this
        /// panel throws, leaving earlier deletions in place.
        /// </summary>
        public AnalyticalPanel RemoveOpenings(List<AnalyticalOpening> analyticalOpenings)
        {
            if (analyticalOpenings == null) throw new ArgumentNullException(nameof(analyticalOpenings));
            foreach (AnalyticalOpening analyticalOpening in analyticalOpenings) RemoveOpening(analyticalOpening);
            return this;
        }

        private AnalyticalPanel RemoveOpening(AnalyticalOpening analyticalOpening)
        {
            if (analyticalOpening == null) return this;

            ElementId analyticalOpeningId = analyticalOpening.InternalAnalyticalOpening.Id;
            // Only openings whose id is among this panel's opening ids can be deleted through it.
            if (!InternalAnalyticalPanel.GetAnalyticalOpeningsIds().Contains(analyticalOpeningId)) throw new Exception(string.Format(Properties.Resources.R118, nameof(analyticalOpening)));
            TransactionManager.Instance.EnsureInTransaction(RevitShared.Document);
            RevitShared.Document.Delete(analyticalOpeningId);
            TransactionManager.Instance.TransactionTaskDone();

            return this;
        }

        /// <summary>
        /// Builds a new array on every read from the panel's current opening ids, and is empty when
        /// the panel is missing or deleted.
        /// </summary>
        public AnalyticalOpening[] Openings
        {
            get
            {
                var analyticalOpenings = new List<AnalyticalOpening>();
                if (InternalAnalyticalPanel != null && InternalAnalyticalPanel.IsValidObject)
                {
                    foreach (ElementId elementId in InternalAnalyticalPanel.GetAnalyticalOpeningsIds())
                    {
                        var element = RevitShared.Document.GetElement(elementId);
                        // Ids that no longer resolve, or that resolve to something other than an
                        // analytical opening, are skipped.
                        if (element != null && element is Autodesk.Revit.DB.Structure.AnalyticalOpening) analyticalOpenings.Add(new AnalyticalOpening(element as Autodesk.Revit.DB.Structure.AnalyticalOpening));
                    }
                }
                return analyticalOpenings.ToArray();
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Fetches the element again from the shared document by id and casts it; the cast gives
        /// null when the element is not an analytical panel.
        /// </summary>
        internal static AnalyticalPanel ConvertFromRVTElement(Element element)
        {
            return new AnalyticalPanel(RevitShared.Document.GetElement(element.InternalElement.Id) as Autodesk.Revit.DB.Structure.AnalyticalPanel);
        }

        #endregion

        #region Object methods

        [IsVisibleInDynamoLibrary(false)]
        public override string ToString()
        {
            if (InternalAnalyticalPanel != null && InternalAnalyticalPanel.IsValidObject)
            {
                string structuralRole = InternalAnalyticalPanel.StructuralRole.ToString();
                // The invalid element id means no material is set, so a resource text is shown in
                // place of a material name.
                string material = InternalAnalyticalPanel.MaterialId.Value == -1 ? Properties.Resources.R112 : RevitShared.Document.GetElement(InternalAnalyticalPanel.MaterialId).Name;
                // Thickness is stored in Revit internal units and converted to the document's
                // display unit for length before formatting.
                double thickness = UnitUtils.ConvertFromInternalUnits(InternalAnalyticalPanel.Thickness, RevitShared.Document.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId());
                int analyticalOpeningCount = InternalAnalyticalPanel.GetAnalyticalOpeningsIds().Count;

                return string.Format(Properties.Resources.R119, structuralRole, material, analyticalOpeningCount, thickness);
            }
            else return GetType().Name;
        }

        #endregion
    }
}
