/*
 * Adds a rebar-only schedule column whose cells show a drawn bending detail of the bar instead of
 * text, through Revit's custom field service. Revit calls the IExternalServer members to identify
 * the server and GetCustomFieldInformation to define the column. The property methods read, check
 * and store per-schedule settings kept in the schedule's extensible storage through
 * SchedulePropertiesUtils. For each batch of rows, GetCustomFieldValue and GetCustomFieldGraphics
 * first use ItemsAreTheSame to confirm that all items grouped in a row are the same bar, then
 * check that the first item is a host-document rebar. ComputeGraphics then scales the bar curves
 * into the cell and adds the enabled dimensions, enlarging the space kept free for them until the
 * drawing fits or the iteration budget runs out.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;
using ReinforcementUtilities;
using BendingDetailsScheduleProperties;
using System.Linq;

namespace BendingDetails
{
    /// <summary>
    /// This class provides the ability to create a custom schedule field named 'Bending Detail'
    /// that provides ability to present the bending detail of rebar as a custom graphics in Revit schedules.
    /// </summary>
    class BendDetailScheduleFieldServer : ICustomFieldServer
    {
        /// <summary>
        /// The class has no fields, so the constructor does nothing. Every method reads what it
        /// needs from the ScheduleField or rows it is given.
        /// </summary>
        public BendDetailScheduleFieldServer()
        {
        }

        #region IExternalServer

        /// <summary>
        /// Builds the id from the same literal on every call, so each call returns an equal Guid.
        /// </summary>
        public Guid GetServerId()
        {
            return new Guid("2E2052D7-FD50-410F-B931-DC249F698BCF");
        }

        /// <summary>
        /// Explicit interface implementation that ties this server to the built-in custom field
        /// service. It can only be reached through an IExternalServer reference.
        /// </summary>
        ExternalServiceId IExternalServer.GetServiceId()
        {
            return ExternalServices.BuiltInExternalServices.CustomFieldService;
        }

        /// <summary>
        /// Description and name are read from the localized string resources rather than written in
        /// code.
        /// </summary>
        public string GetDescription()
        {
            return Properties.Resources.string_external_server_bend_schedule_description;
        }

        public string GetName()
        {
            return Properties.Resources.string_external_server_bend_schedule_name;
        }

        public string GetVendorId()
        {
            return "JALRANIX";
        }
        #endregion

        #region ICustomFieldServer

        /// <summary>
        /// Defines the column once for Revit. It is stored as a string, has its own graphic
        /// representation on sheets, uses a default sheet row height of 0.05 and is centered in
        /// both directions.
        /// </summary>
        CustomFieldInformation ICustomFieldServer.GetCustomFieldInformation()
        {
            CustomFieldInformation information = new CustomFieldInformation();

            information.FieldName = Properties.Resources.string_Bending_Detail_field_name;
            information.StorageType = StorageType.String;
            information.HasCustomGraphicRepresentationOnSheet = true;
            information.DefaultRowHeightOnSheet = 0.05;
            information.DefaultHorizontalAlignmentStyle = HorizontalAlignmentStyle.Center;
            information.DefaultVerticalAlignmentStyle = VerticalAlignmentStyle.Middle;
            information.FieldTooltip = Properties.Resources.string_Bending_Detail_field_tooltip;
            IList<ElementId> applicableCategories = new List<ElementId>();
            // Only the Rebar category is listed, so the field is offered only where rebar elements
            // are scheduled.
            applicableCategories.Add(new ElementId(BuiltInCategory.OST_Rebar));

            information.SetApplicableCategories(applicableCategories);
            return information;
        }

        /// <summary>
        /// Creates the settings entity on the schedule when the field is added. Every later read in
        /// this class goes through getBendingDetailProperties on that same schedule.
        /// </summary>
        public void InitializeCustomFieldData(ScheduleField scheduleField)
        {
            // Extensible storage initialization.
            // Every change to this entity is done via the settings UI dialog
            BendingDetailsScheduleProperties.SchedulePropertiesUtils.initializeESEntity(scheduleField.Schedule);
        }

        /// <summary>
        /// Lists the element types, categories and spec types the drawn output depends on: the four
        /// dimension types, the line style category, and the spec type ids collected from the
        /// document's rebar shapes.
        /// </summary>
        public CustomFieldNecessaryData GetCustomFieldNecessaryData(ScheduleField scheduleField)
        {
            CustomFieldNecessaryData necessaryData = new CustomFieldNecessaryData();

            BendingDetailCustomFieldProperties properties = SchedulePropertiesUtils.getBendingDetailProperties(scheduleField.Schedule);
            // When no settings are stored yet, an empty CustomFieldNecessaryData is returned, so
            // nothing is declared as a dependency.
            if (properties == null)
                return necessaryData;

            IList<ElementId> necessaryElementTypeIds = new List<ElementId>();
            necessaryElementTypeIds.Add(properties.SegmentLengthDimensionTypeId);
            necessaryElementTypeIds.Add(properties.AngularDimensionTypeId);
            necessaryElementTypeIds.Add(properties.RadialDimensionTypeId);
            necessaryElementTypeIds.Add(properties.DiameterDimensionTypeId);

            necessaryData.SetNecessaryElementTypeIds(necessaryElementTypeIds);

            IList<ElementId> necessaryCategoryIds = new List<ElementId>();
            necessaryCategoryIds.Add(properties.LineStyleId);

            necessaryData.SetNecessaryCategoryIds(necessaryCategoryIds);

            // Spec type ids come from the rebar shapes of the whole schedule document, not only
            // from the rows shown.
            IList<ForgeTypeId> necessarySpecTypeIds = RebarUtils.getSpecTypeIdsFromRebarShapes(scheduleField.Schedule.Document);
            necessaryData.SetNecessarySpecTypeIds(necessarySpecTypeIds);

            return necessaryData;
        }

        /// <summary>
        /// Can return null when no settings are stored, which is why GetCustomFieldNecessaryData
        /// and ComputeGraphics both check the result for null.
        /// </summary>
        public ICustomFieldProperties GetCustomFieldProperties(ScheduleField scheduleField)
        {
            return SchedulePropertiesUtils.getBendingDetailProperties(scheduleField.Schedule);
        }

        public void SetCustomFieldProperties(ICustomFieldProperties customFieldProperties, ScheduleField scheduleField)
        {
            // The as-cast turns any other properties type into null before it is stored.
            // ValidateCustomFieldProperties reports that same case as an error message.
            SchedulePropertiesUtils.storeBendingDetailsProperties(customFieldProperties as BendingDetailCustomFieldProperties, scheduleField.Schedule);
        }

        /// <summary>
        /// Returns a message describing the problem. The type check runs first so that the semantic
        /// check always receives a BendingDetailCustomFieldProperties object.
        /// </summary>
        public string ValidateCustomFieldProperties(ICustomFieldProperties customFieldProperties, ScheduleField scheduleField)
        {
            // XAML validation
            BendingDetailCustomFieldProperties bbdProperties = customFieldProperties as BendingDetailCustomFieldProperties;
            if (bbdProperties == null)
                return "The type of the properties is invalid. customFieldProperties should be an object of BendingDetailCustomFieldProperties type.";

            // Semantic validation
            return BendingDetailPropertiesWrapper.validateBBDProperties(bbdProperties, scheduleField.Schedule);
        }

        /// <summary>
        /// Produces exactly one CustomFieldValue per input row, in the same order, so results line
        /// up with rowsData by index.
        /// </summary>
        public IList<CustomFieldValue> GetCustomFieldValue(IList<CustomFieldOneRowData> rowsData, ScheduleField scheduleField)
        {
            IList<CustomFieldValue> values = new List<CustomFieldValue>();

            // We will return the same CustomFieldValue for every row
            foreach (CustomFieldOneRowData oneRowData in rowsData)
            {
                CustomFieldValue val = new CustomFieldValue();

                // The value is added before the checks, so values.Last() below always refers to
                // this row's entry even when the loop continues early.
                values.Add(val);

                // Mixed bars are tested before applicability, so a row holding different bars is
                // reported as Aborted even if its first item is linked or is not a rebar.
                if (!ItemsAreTheSame(oneRowData.GetScheduleItems(), scheduleField.Schedule.Document))
                {
                    values.Last().ValueComputationResult = CustomFieldValueComputaionResult.Aborted;
                    continue;
                }

                IList<ScheduleItem> items = oneRowData.GetScheduleItems();
                if (!areItemsHavingValueOrGraphic(items, scheduleField.Schedule.Document))
                {
                    values.Last().ValueComputationResult = CustomFieldValueComputaionResult.NotApplicable;
                    continue;
                }
                // Every successful row gets the same text, the field name. The bar itself is shown
                // only by GetCustomFieldGraphics.
                values.Last().StringFieldValue = Properties.Resources.string_Bending_Detail_field_name;

                values.Last().ValueComputationResult = CustomFieldValueComputaionResult.Succeeded;
            }

            return values;
        }

        /// <summary>
        /// Checks if the rows have the same bar.
        /// </summary>
        /// <param name="items">A list of ScheduleItems.</param>
        /// <param name="scheduleDoc">Document of the ckeduleItems.</param>
        /// <returns>True if all items are the same, False otherwise.</returns>
        private bool ItemsAreTheSame(IList<ScheduleItem> items, Document scheduleDoc)
        {
            // A row with a single item is the same bar by definition and is accepted without
            // loading any element.
            if (items.Count() == 1)
                return true;

            // Method does not check if element ids are valid and exist since this check is already done in other functions
            // It checks the type of the bars.
            Element firstItemElement = GetElementFromScheduleItem(items[0], scheduleDoc);
            if (firstItemElement == null)
                return false;

            // The settings come from the first element's document, which is the linked document
            // when the first item is linked. They decide below whether equal shape ids are enough.
            bool rebarShapeDefinesHooks = ReinforcementSettings.GetReinforcementSettings(firstItemElement.Document).RebarShapeDefinesHooks;
            bool rebarShapeDefinesEndTreatments = ReinforcementSettings.GetReinforcementSettings(firstItemElement.Document).RebarShapeDefinesEndTreatments;

            // Whether the first item is a rebar fixes how every other item is compared. Non-rebar
            // items only have to resolve to an element and be non-rebar too.
            bool firstElementIsRebar = RebarUtils.IsRebarOrRebarInSystem(firstItemElement);

            ElementId firstItemRebarShapeId = ElementId.InvalidElementId;
            RebarShape firstItemRebarShape = null;
            ItemCompareData firstItemData = null;
            if (firstElementIsRebar)
            {
                // The raw SubelementKey is passed through getValidSubelementKey before the shape
                // lookup. The same normalization is applied to every item below.
                firstItemRebarShapeId = ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(firstItemElement, RebarUtils.getValidSubelementKey(items[0].SubelementKey, firstItemElement));
                firstItemRebarShape = firstItemElement.Document.GetElement(firstItemRebarShapeId) as RebarShape;
                if (firstItemRebarShape == null)
                    return false;

                // Snapshot of the first bar's compare data, used by EqualsTo for each later item
                // when shape ids alone are not enough.
                firstItemData = new ItemCompareData(firstItemElement, RebarUtils.getValidSubelementKey(items[0].SubelementKey, firstItemElement));
            }

            // Each item from index 1 on is compared only with the first item, and the method
            // returns false at the first mismatch.
            for (int i = 1; i < items.Count(); i++)
            {
                Element currentItemElement = GetElementFromScheduleItem(items[i], scheduleDoc);
                if (currentItemElement == null)
                    return false;

                bool currentElementIsRebar = RebarUtils.IsRebarOrRebarInSystem(currentItemElement);

                // A row that mixes rebar and non-rebar elements is never treated as one bar.
                if (firstElementIsRebar != currentElementIsRebar)
                    return false;

                if (firstElementIsRebar) // i.e. both items are rebars
                {
                    // In case the rebar is from link but group of elements is grouped in host document.
                    if (items[0].LinkInstanceId != items[i].LinkInstanceId)
                        return false;

                    // Once the link ids match, both items were resolved from the same document, so
                    // the shape id can be looked up in the first element's document.
                    ElementId currentItemRebarShapeId = ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(currentItemElement, RebarUtils.getValidSubelementKey(items[i].SubelementKey, currentItemElement));

                    // When the shape defines both hooks and end treatments, equal shape ids are
                    // enough. Otherwise bars with equal ids could still differ, so their curves
                    // and compare data are checked.
                    if (rebarShapeDefinesHooks && rebarShapeDefinesEndTreatments)
                    {
                        if (firstItemRebarShapeId != currentItemRebarShapeId)
                            return false;
                    }
                    else
                    {
                        // Check if the shape of the current bars equals the shape of the first one
                        RebarShape currentItemRebarShape = firstItemElement.Document.GetElement(currentItemRebarShapeId) as RebarShape;
                        if (currentItemRebarShape == null)
                            return false;                       

                        // Checks the first item's shape against the current bar's curves rather
                        // than comparing the two shape ids.
                        bool matches = ReinfUtilitiesWrapper.RebarShapeMatchesCurvesOfOneBar(firstItemRebarShape, currentItemElement, RebarUtils.getValidSubelementKey(items[i].SubelementKey, currentItemElement));
                        if (!matches)
                            return false;

                        ItemCompareData currentItemData = new ItemCompareData(currentItemElement, RebarUtils.getValidSubelementKey(items[i].SubelementKey, currentItemElement));

                        // Even when the curves match the shape, the items must also be equal in
                        // their ItemCompareData.
                        if (firstItemData.EqualsTo(currentItemData) == false)
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds one CustomFieldGraphics per row, in row order. Each row is handled on its own by
        /// ComputeGraphics.
        /// </summary>
        public IList<CustomFieldGraphics> GetCustomFieldGraphics(IList<CustomFieldOneRowData> rowsData, ScheduleField scheduleField)
        {
            IList<CustomFieldGraphics> computedDataForRows = new List<CustomFieldGraphics>();

            for (int i = 0; i < rowsData.Count; i++)
            {
                CustomFieldGraphics graphics = ComputeGraphics(scheduleField, rowsData[i]);
                computedDataForRows.Add(graphics);
            }
            return computedDataForRows;
        }

        /// <summary>
        /// Gets the ElementId of graphics style from the line style Id.
        /// </summary>
        /// <param name="doc">Document of the Rebar.</param>
        /// <param name="lineStyleid">LineStyleId set in BendingDtailCustomFieldProperties.</param>
        /// <returns>Id of the graphics style in the document from the BendingDetailPropertiesWrapper.LineStyleId</returns>
        private ElementId getGStyleId(Document doc, ElementId lineStyleid)
        {
            // A null document yields InvalidElementId, which is then set as the style of every
            // curve.
            if (doc == null)
                return ElementId.InvalidElementId;

            // Starts from the Lines category itself. If the stored id names that category, its own
            // projection style is used.
            Category generalCategory = Category.GetCategory(doc, BuiltInCategory.OST_Lines);
            if (generalCategory.Id != lineStyleid)
            {
                // Otherwise the Lines subcategories are searched for the stored id. If none
                // matches, generalCategory stays Lines and its projection style is returned as a
                // fallback.
                CategoryNameMapIterator it = generalCategory.SubCategories.ForwardIterator();
                while (it.MoveNext())
                {
                    Category subCategory = it.Current as Category;
                    if (subCategory.Id == lineStyleid)
                    {
                        generalCategory = subCategory;
                        break;
                    }
                }
            }

            return generalCategory.GetGraphicsStyle(GraphicsStyleType.Projection).Id;
        }

        /// <summary>
        /// Gets Element from schedule item.
        /// </summary>
        /// <param name="item">Represents a piece of data in a view schedule.</param>
        /// <param name="scheduleDoc">The document of ScheduleItem item.</param>
        /// <returns>The Rebar or other Element in the link instance document.
        /// The host element if LinkInstanceId is invalid. Null otherwise.
        /// </returns>
        public static Element GetElementFromScheduleItem(ScheduleItem item, Document scheduleDoc)
        {
            // Either argument null gives null, the same result as an unresolved element.
            if (scheduleDoc == null || item == null)
                return null;

            // An invalid link id means the element lives in the schedule's own document.
            if (item.LinkInstanceId == ElementId.InvalidElementId)
            {
                return scheduleDoc.GetElement(item.ElementId);
            }
            else
            {
                // Rebar is placed outside of linked document.
                // Element will be retrieved from linked document.
                RevitLinkInstance linkInstance = scheduleDoc.GetElement(item.LinkInstanceId) as RevitLinkInstance;
                // A missing link instance, or one whose GetLinkDocument returns null, gives null.
                // Callers treat this as a mismatch in ItemsAreTheSame or as not a rebar.
                if (linkInstance == null || linkInstance.GetLinkDocument() == null)
                    return null;

                return linkInstance.GetLinkDocument().GetElement(item.ElementId);
            }
        }

        /// <summary>
        /// Checks if this rows are having something to be shown, i.e. if the first item is a rebar from the host document.
        /// </summary>
        private bool areItemsHavingValueOrGraphic(IList<ScheduleItem> items, Document document)
        {
            // Only the first item is checked. Both callers run ItemsAreTheSame first, so the
            // remaining items are already known to be the same bar.
            if (items.Count == 0)
                return false;

            // Linked rebar is rejected outright, so only host-document bars get a value or a
            // drawing.
            if (items[0].LinkInstanceId != ElementId.InvalidElementId)
                return false;

            Element firstRowElement = GetElementFromScheduleItem(items[0], document);
            if (!RebarUtils.IsRebarOrRebarInSystem(firstRowElement))
                return false;

            return true;
        }

        /// <summary>
        /// Converts Autodesk.Revit.DB.ScheduleItems to ReinforcementExportUtils.ReinfSubelements
        /// </summary>
        /// <param name="items">A list of ScheduleItem items.</param>
        /// <returns>A list with the converted ReinfSubelements</returns>
        private IList<ReinfSubelement> convertScheduleItemsToReinfSubelements(IList<ScheduleItem> items)
        {
            // Keeps only ElementId and the raw SubelementKey; the link instance id is dropped.
            // This only matters for host-document items, which are the only ones that reach the
            // dimension computations.
            IList<ReinfSubelement> subelements = new List<ReinfSubelement>();
            foreach (ScheduleItem item in items)
            {
                ReinfSubelement subelem = new ReinfSubelement(item.ElementId, item.SubelementKey);
                subelements.Add(subelem);
            }
            return subelements;
        }

        /// <summary>
        /// Computed graphics to show BendingDetail in one cell of a Rebar custom schedule field.
        /// </summary>
        /// <param name="scheduleField">Contains schedule text.</param>
        /// <param name="oneRowData">Represents a custom field and its associated element. Contains at least one item.</param>
        /// <returns>A computed data to show bending details in one CustomField schedule cell.
        /// If the result contains only the bars Curves, dimensions don't fit in a table cell.
        /// </returns>
        private CustomFieldGraphics ComputeGraphics(ScheduleField scheduleField, CustomFieldOneRowData oneRowData)
        {
            // Returning this object with no geometry leaves the cell empty. Varies is set only for
            // rows that hold different bars.
            CustomFieldGraphics graphics = new CustomFieldGraphics();

            graphics.Varies = false;
            IList<ScheduleItem> items = oneRowData.GetScheduleItems();
            // A row holding different bars gets Varies set and no geometry at all.
            if (!ItemsAreTheSame(items, scheduleField.Schedule.Document))
            {
                graphics.Varies = true;
                return graphics;
            }

            // We will show bending details only for rebars of the host document.
            if (!areItemsHavingValueOrGraphic(items, scheduleField.Schedule.Document))
                return graphics;

            // The element is taken straight from the schedule's document, which is consistent with
            // the check that rejects linked items.
            Element reinforcementElement = scheduleField.Schedule.Document.GetElement(items[0].ElementId);

            // The same varies text is passed to every dimension computation below.
            var variesText = TextUtils.getVariesText(scheduleField);
            BendingDetailCustomFieldProperties properties = SchedulePropertiesUtils.getBendingDetailProperties(scheduleField.Schedule);
            if (properties == null)
                return graphics;

            // Either dimension type is null when its id does not resolve to a DimensionType.
            // getRequiredSizeForDimesion then falls back to its built-in text size.
            DimensionType linearDimensionType = scheduleField.Schedule.Document.GetElement(properties.SegmentLengthDimensionTypeId) as DimensionType;
            DimensionType angularDimensionType = scheduleField.Schedule.Document.GetElement(properties.AngularDimensionTypeId) as DimensionType;

            bool segmentLengthDimensionsEnabled = properties.SegmentLengthDimensionsEnabled;
            bool angularDimensionsEnabled = properties.AngularDimensionsEnabled;
            bool bendDiameterDimensionsEnabled = properties.BendDiameterDimensionsEnabled;
            bool showParameters = properties.ParametersDisplayOption == BendingDetailDisplayParametersOptions.ByParameterName;

            bool showIn3D = properties.RepresentaionOf3DShapes == BendingDetailFor3DShapesOptions.Isometric;
            bool showMultipleValsIndicators = properties.MultipleValuesIndicatorOption == BendingDetailCustomFieldMultipleValuesIndicatorOptions.Visible;

            // Unfolded and location-lines-centered are two values of the same setting, so at most
            // one of these two flags is true, and both are false for 3D bars.
            bool unfoldReality = properties.SegmentsRepresentation == BendingDetailSegmentsRepresentation.Unfolded
                                && !RebarUtils.Is3DBar(reinforcementElement, RebarUtils.getValidSubelementKey(items[0].SubelementKey, reinforcementElement));
            bool offset = properties.SegmentsRepresentation == BendingDetailSegmentsRepresentation.LocationLinesCentered
                                && !RebarUtils.Is3DBar(reinforcementElement, RebarUtils.getValidSubelementKey(items[0].SubelementKey, reinforcementElement));

            RebarShape shape = scheduleField.Schedule.Document.GetElement(ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(reinforcementElement, RebarUtils.getValidSubelementKey(items[0].SubelementKey, reinforcementElement))) as RebarShape;

            // Space kept free for dimension text around the bar, computed from the linear
            // dimension type and the settings.
            double requiredSizeForDimensions = getRequiredSizeForDimesion(linearDimensionType, properties, reinforcementElement, items[0].SubelementKey, shape);
            // If the margin alone is larger than the cell width or height, it is dropped so the
            // bar gets the whole cell. Example: a margin of 0.03 with a cell height of 0.02
            // becomes 0.
            if (MathUtils.isStrictlyGreatherThan(requiredSizeForDimensions, oneRowData.CellWidth)
                || MathUtils.isStrictlyGreatherThan(requiredSizeForDimensions, oneRowData.CellHeight))
            {
                requiredSizeForDimensions = 0;
            }

            // Computing graphics style for dimensions
            ElementId gStyleId = getGStyleId(scheduleField.Schedule.Document, properties.LineStyleId);

            // Upper bound on fitting attempts in the loop below. If it is less than 1, the loop is
            // skipped and the bar-only fallback at the end is used.
            int scalingLoopIt = DebugUtils.GetNumberOfScalingIterations();

            // Both offsets start at the reserved margin and grow after each attempt that does not
            // fit. The wasTooBig flags switch growth to fixed steps once an offset would exceed
            // the cell.
            double widthOffset = requiredSizeForDimensions;
            double heightOffset = requiredSizeForDimensions;
            bool wasTooBigHeight = false;
            bool wasTooBigWidth = false;

            // Spiral bars get a single pass that adds whatever ComputeScheduleSpiralDimensions
            // returns, skipping the fitting loop entirely.
            bool isSpiral = RebarUtils.isSpiralBar(shape);
            if (isSpiral)
            {
                TextUtils.SpiralDimensionsOptions opt = new TextUtils.SpiralDimensionsOptions(
                                        properties.SegmentLengthDimensionsEnabled,
                                        properties.SegmentLengthDimensionTextPosition == BendingDetailDimensionTextPosition.AboveLine,
                                        properties.SegmentLengthDimensionsOffset,
                                        false, gStyleId);

                IList<GeometryObject> dimensionsGraphics = TextUtils.ComputeScheduleSpiralDimensions(convertScheduleItemsToReinfSubelements(items),
                                                        scheduleField.Schedule.Document, scheduleField.Schedule.Id, null,
                                                        linearDimensionType, variesText, showParameters, showMultipleValsIndicators, opt, oneRowData);
                graphics.AddComputedGraphics(dimensionsGraphics);
                return graphics;
            }

            // At most scalingLoopIt iterations of getting Graphics (Bar + dimensions) of a fixed size.
            // If the result is too big, we get resulting Bar only, until it fits the cell size.
            for (int i = 1; i <= scalingLoopIt; i++)
            {
                // A fresh list on each attempt, so geometry from an attempt that did not fit is
                // thrown away.
                IList<GeometryObject> graphicsToAdd = new List<GeometryObject>();

                bool isProjectedOnFront = false;
                double barScaleFactor = 1;
                Transform identityTransform = Transform.Identity;
                Transform identityForInternalExport;
                // Fits the bar into the cell minus the current offsets. It also reports the scale
                // applied, the transforms used and whether the bar was projected on its front
                // plane.
                IList<Curve> barsCurves = ScheduleBarCurvesComputation.ComputeScaledCurves(oneRowData, scheduleField.Schedule.Document, oneRowData.CellWidth - widthOffset,
                    oneRowData.CellHeight - heightOffset, showIn3D, out isProjectedOnFront, out barScaleFactor,
                    out identityTransform, out identityForInternalExport);


                // When no curves come back: on the first attempt the offsets are cleared and the
                // bar gets the whole cell, and on later attempts they are reset to the reserved
                // margin. Setting i to the limit makes this the last attempt either way.
                if (barsCurves == null || barsCurves.Count == 0)
                {
                    heightOffset = i == 1 ? 0 : requiredSizeForDimensions;
                    widthOffset = i == 1 ? 0 : requiredSizeForDimensions;
                    i = scalingLoopIt;

                    // Recalculate without offsets in this update
                    barsCurves = ScheduleBarCurvesComputation.ComputeScaledCurves(oneRowData, scheduleField.Schedule.Document, oneRowData.CellWidth - widthOffset,
                    oneRowData.CellHeight - heightOffset, showIn3D, out isProjectedOnFront, out barScaleFactor,
                    out identityTransform, out identityForInternalExport);
                }

                // If the retry also yields nothing, the cell stays empty.
                if (barsCurves == null || barsCurves.Count == 0)
                    return graphics;

                // The diameter is multiplied by the same scale as the curves, so hook and offset
                // sizes match the drawn bar.
                double hostBarDiameter = RebarUtils.GetBarDiameter(reinforcementElement) * barScaleFactor;

                // When isRebarFreeFromKeepStraight is true, both hook ids are InvalidElementId,
                // and unfolding, offsetting and the dimension data treat the bar as having no
                // hooks.
                ElementId hook0Id = RebarUtils.isRebarFreeFromKeepStraight(reinforcementElement) ? ElementId.InvalidElementId : RebarUtils.GetHookId(reinforcementElement, RebarUtils.getValidSubelementKey(items[0].SubelementKey, reinforcementElement), 0);
                ElementId hook1Id = RebarUtils.isRebarFreeFromKeepStraight(reinforcementElement) ? ElementId.InvalidElementId : RebarUtils.GetHookId(reinforcementElement, RebarUtils.getValidSubelementKey(items[0].SubelementKey, reinforcementElement), 1);

                // Normal of the drawing plane, taken from the transform applied to the Z axis. It
                // is used for unfolding, offsetting and the debug offset curves.
                XYZ planeNormal = identityTransform.OfVector(XYZ.BasisZ);

                // Stays -1 unless unfolding sets it. It is passed on to the angular dimension
                // options.
                int indexForLabel = -1;
                // Unfolding needs a planar shape defined by segments that was projected on its
                // front plane. Afterwards the curves no longer form that projection, so the flag
                // is cleared.
                if (unfoldReality && isProjectedOnFront && shape.GetRebarShapeDefinition() is RebarShapeDefinitionBySegments && shape.GetMultiplanarDefinition() == null)
                {
                    UnfoldAlgorithm.UnfoldCenterlines(ref barsCurves, planeNormal, hook0Id != ElementId.InvalidElementId, hook1Id != ElementId.InvalidElementId,
                        hostBarDiameter, out indexForLabel);
                    isProjectedOnFront = false;
                }

                // Offsetting has the same shape requirements but does not depend on
                // isProjectedOnFront.
                if (offset && shape.GetRebarShapeDefinition() is RebarShapeDefinitionBySegments && shape.GetMultiplanarDefinition() == null)
                {
                    OffsetAlgorithm.OffsetCenterlines(ref barsCurves, planeNormal, hook0Id != ElementId.InvalidElementId, hook1Id != ElementId.InvalidElementId,
                        hostBarDiameter);
                    isProjectedOnFront = false;
                }

                // The curves are styled and added before any dimensions, so the fit check measures
                // bar and text together.
                foreach (Curve currentCurve in barsCurves)
                {
                    currentCurve.SetGraphicsStyleId(gStyleId);
                    graphicsToAdd.Add(currentCurve);
                }

                // Offset curves. It is just to show the diameter of the bar - both rebar and hooks.
                if (ReinforcementUtilities.BendingDetailInternals.IsDebugModeSet("RebarShowBendingDetailInScheduleOnFine"))
                {
                    foreach (Curve curve in barsCurves)
                    {
                        // Two second curves to be drawn with offset
                        for (int direction = 0; direction < 2; direction++)
                        {
                            try
                            {
                                double offsetVal = hostBarDiameter / 2;
                                if (direction == 0)
                                    offsetVal *= -1;

                                Curve offsetCurve = curve.CreateOffset(offsetVal, planeNormal);
                                if (offsetCurve != null)
                                {
                                    offsetCurve.SetGraphicsStyleId(gStyleId);

                                    offsetCurve.Visibility = Visibility.Invisible;
                                    graphicsToAdd.Add(offsetCurve);
                                }
                            }
                            catch (Autodesk.Revit.Exceptions.InvalidOperationException)
                            {
                                // In case the curve is an arc and radius is bigger or equal than the diameter, we will get exception. Skip the subelement.
                                continue;
                            }
                        }
                    }
                }

                // One BarData is shared by all three dimension computations, so every dimension
                // refers to the same possibly unfolded or offset curves.
                TextUtils.BarData barData = new TextUtils.BarData(barsCurves, planeNormal, isProjectedOnFront, hook0Id, hook1Id, hostBarDiameter);

                // Linear dimensions (segment length)
                if (segmentLengthDimensionsEnabled)
                {
                    // Booleans are derived from the display settings. Segment lengths and arc
                    // lengths each show all values only when their option is AllLengths.
                    TextUtils.SegmentLengthDimOptions segmentLengthOpt = new TextUtils.SegmentLengthDimOptions(
                                                        properties.SegmentLengthsDisplayOption == BendingDetailSegmentLengthsDisplayOptions.AllLengths,
                                                        properties.SegmentLengthsForArcsDisplayOption == BendingDetailSegmentLengthsDisplayOptions.AllLengths,
                                                        properties.SegmentLengthDimensionTextPosition == BendingDetailDimensionTextPosition.AboveLine,
                                                        properties.SegmentLengthDimensionsOffset,
                                                        properties.SegmentLengthDimensionsForHooksEnabled,
                                                        properties.OrthogonalAndOverallDimesionsEnabled,
                                                        false, true, identityTransform, gStyleId, null, identityForInternalExport);
                    IList<GeometryObject> dimensionsGraphics = TextUtils.computeDimensions(convertScheduleItemsToReinfSubelements(items),
                                                            scheduleField.Schedule.Document, scheduleField.Schedule.Id, barData, linearDimensionType, variesText,
                                                            showParameters, showIn3D, showMultipleValsIndicators, segmentLengthOpt);
                    // Add dimensions graphics
                    foreach (GeometryObject go in dimensionsGraphics)
                        graphicsToAdd.Add(go);
                }

                // Angular dimensions
                if (angularDimensionsEnabled)
                {
                    // The acute-angle flag is also true whenever parameters are shown by name,
                    // whatever the measurement option is.
                    TextUtils.AngularDimOptions angularDimOpt = new TextUtils.AngularDimOptions(
                                    properties.AngularDimensionsForHooksEnabled,
                                    properties.AngularDimensionsDisplayOption == BendingDetailAngularDimensionsDisplayOptions.AllAngles,
                                    properties.AngularDimensionsOffset,
                                    properties.AngularDimensionTextPosition == BendingDetailDimensionTextPosition.AboveLine,
                                    properties.AngularDimensionsMeasurementOptions == BendingDetailAngularDimensionsMeasurementOptions.AcuteAngle ||
                                    properties.ParametersDisplayOption == BendingDetailDisplayParametersOptions.ByParameterName,
                                    indexForLabel);

                    IList<GeometryObject> dimensionsGraphics = TextUtils.ComputeAngularDimensions(convertScheduleItemsToReinfSubelements(items),
                                                            scheduleField.Schedule.Document, scheduleField.Schedule.Id, barData, angularDimensionType, variesText,
                                                            showParameters, showIn3D, showMultipleValsIndicators, angularDimOpt);
                    // Add dimensions graphics
                    foreach (GeometryObject go in dimensionsGraphics)
                        graphicsToAdd.Add(go);
                }

                // Bend diameter dimensions
                if (bendDiameterDimensionsEnabled)
                {
                    ElementId currentRebarShapeId = ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(reinforcementElement, RebarUtils.getValidSubelementKey(items[0].SubelementKey, reinforcementElement));
                    RebarShape currentRebarShape = reinforcementElement.Document.GetElement(currentRebarShapeId) as RebarShape;
                    // This flag is derived from the settings and from whether the shape is an arc
                    // bar; it does not come from the unfold step above.
                    bool unfoldAlgHasBeenApplied = properties.SegmentLengthDimensionsEnabled && properties.OrthogonalAndOverallDimesionsEnabled && RebarUtils.isArcBar(currentRebarShape);

                    TextUtils.BendingDiameterDimOptions bendDiamOpt = new TextUtils.BendingDiameterDimOptions(
                                        properties.BendDiameterDimensionType == BendingDetailBendDiameterDimensionType.RadialDimension,
                                        properties.BendDiameterDimensionsForHooksEnabled, properties.BendDiameterDimensionsForSegmentsEnabled,
                                         properties.RadialDimensionTypeId, properties.DiameterDimensionTypeId, true, unfoldAlgHasBeenApplied);

                    IList<GeometryObject> dimensionsGraphics = TextUtils.ComputeBendingDiameterDimensions(convertScheduleItemsToReinfSubelements(items),
                                                            scheduleField.Schedule.Document, scheduleField.Schedule.Id, barData, variesText,
                                                            showParameters, showIn3D, showMultipleValsIndicators, bendDiamOpt);
                    // Add dimensions graphics
                    foreach (GeometryObject go in dimensionsGraphics)
                        graphicsToAdd.Add(go);
                }

                Outline textAndGraphicsOutline = new Outline(new XYZ(), new XYZ());
                // Measures bar and dimensions together and returns their outline for the growth
                // step below.
                bool somethingIsTooBig = !BendingDetailsUtils.IsComputedGraphicsFittingIntoCell(oneRowData, graphicsToAdd, out textAndGraphicsOutline);

                // Accepted when it fits, or on the last attempt unless DontShowTooBigTexts is set.
                // In that case the loop ends and the bar-only fallback is used.
                if (somethingIsTooBig == false || (somethingIsTooBig == true && i == scalingLoopIt && !DebugUtils.DontShowTooBigTexts()))
                {
                    graphics.AddComputedGraphics(graphicsToAdd);
                    return graphics;
                }
                else
                {
                    double widthToBeFitted = MathUtils.getWidthInXY(textAndGraphicsOutline);
                    double heightToBeFitted = MathUtils.getHeightInXY(textAndGraphicsOutline);

                    if (MathUtils.isStrictlyGreatherThan(widthToBeFitted, oneRowData.CellWidth))
                    {
                        // The width offset grows by the overflow plus ten percent. Example:
                        // outline 0.12, cell 0.10 and offset 0.02 give an overflow of 0.02 and a
                        // new offset of 0.042.
                        double extendedRequiredWidth = widthToBeFitted - oneRowData.CellWidth;
                        widthOffset = widthOffset + extendedRequiredWidth + extendedRequiredWidth / 10;
                        // Once the offset would exceed the cell, or already did earlier, it
                        // becomes (i+1) fifths of the cell width. For example, at i=2 it becomes
                        // 0.6 of the width, leaving the bar 0.4.
                        if (MathUtils.isStrictlyGreatherThan(widthOffset, oneRowData.CellWidth) || wasTooBigWidth)
                        {
                            double newWidthOffset = oneRowData.CellWidth / 5;
                            widthOffset = (i + 1) * newWidthOffset;
                            wasTooBigWidth = true;
                        }
                    }

                    // Height follows the same rule as width, using the cell height and its own
                    // flag.
                    if (MathUtils.isStrictlyGreatherThan(heightToBeFitted, oneRowData.CellHeight))
                    {
                        double extendedRequiredHeight = heightToBeFitted - oneRowData.CellHeight;
                        heightOffset = heightOffset + extendedRequiredHeight + extendedRequiredHeight / 10;
                        if (MathUtils.isStrictlyGreatherThan(heightOffset, oneRowData.CellHeight) || wasTooBigHeight)
                        {
                            double newHeightOffset = oneRowData.CellHeight / 5;
                            heightOffset = (i + 1) * newHeightOffset;
                            wasTooBigHeight = true;
                        }
                    }
                }
            }

            // In case we got into the situation that even the bar geometry is too big, we will return the geometry scaled to fit the cell
            {
                // Reached only when no attempt was accepted. The bar is drawn alone at full cell
                // size without dimensions, and the scale, projection and transform outputs are
                // ignored.
                bool dummyRes = false;
                double dummyScaleFactor = 1;
                Transform dummyT1 = Transform.Identity;
                Transform dummyT2;
                IList<Curve> barsCurves = ScheduleBarCurvesComputation.ComputeScaledCurves(oneRowData, scheduleField.Schedule.Document, oneRowData.CellWidth,
                oneRowData.CellHeight, showIn3D, out dummyRes, out dummyScaleFactor, out dummyT1, out dummyT2);
                if (barsCurves == null || barsCurves.Count == 0)
                    return graphics;
                else
                {
                    IList<GeometryObject> gObjects = new List<GeometryObject>();
                    foreach (Curve curve in barsCurves)
                    {
                        curve.SetGraphicsStyleId(gStyleId);
                        gObjects.Add(curve);
                    }
                    graphics.AddComputedGraphics(gObjects);
                    return graphics;
                }
            }
        }

        /// <summary>
        /// Get the required size of dimensions that we need to include to our graphics.
        /// Required size is based on the font (text) size, the length of dimension text and type of rebarshape
        /// </summary>
        private double getRequiredSizeForDimesion(DimensionType linearDimType, BendingDetailCustomFieldProperties properties, Element reinforcementElement, int subElemIdx,
                                                  RebarShape rebarShape)
        {
            // With segment length dimensions off, no margin is kept, even if angular or bend
            // diameter dimensions are on.
            if (properties.SegmentLengthDimensionsEnabled == false)
                return 0;

            // Fallback text size, used when the dimension type or its TextSize parameter is
            // missing.
            double szParamVal = 0.008202099737532808;

            Parameter dimTypeSzParam = linearDimType != null ? linearDimType.GetParameter(ParameterTypeId.TextSize) : null;
            if (dimTypeSzParam != null)
                szParamVal = dimTypeSzParam.AsDouble();

            // The gap between text and dimension line is added to the text size.
            Parameter dimTypeDistParam = linearDimType != null ? linearDimType.GetParameter(ParameterTypeId.TextDistToLine) : null;
            if (dimTypeDistParam != null)
                szParamVal += dimTypeDistParam.AsDouble();

            double textSizePercentage = 25;
            // Adds 25 percent twice, so the size is multiplied by 1.5. Example: 0.01 becomes
            // 0.015.
            szParamVal = szParamVal + (szParamVal * textSizePercentage / 100) * 2;

            // 3D bars, multiplanar shapes and a missing shape keep only the text margin, with no
            // extra dimension offset.
            if (rebarShape == null || RebarUtils.Is3DBar(reinforcementElement, subElemIdx) || rebarShape.GetMultiplanarDefinition() != null)
                return szParamVal;

            // When all segment lengths are shown, shapes defined by segments or by arc add twice
            // the dimension offset. Example: 0.015 plus 2 × 0.005 gives 0.025.
            if (properties.SegmentLengthsDisplayOption == BendingDetailSegmentLengthsDisplayOptions.AllLengths && rebarShape.GetRebarShapeDefinition() is RebarShapeDefinitionBySegments)
            { // Case when UnfoldReality is not possible is handled here.
                szParamVal = szParamVal + properties.SegmentLengthDimensionsOffset * 2;
            }
            if (properties.SegmentLengthsDisplayOption == BendingDetailSegmentLengthsDisplayOptions.AllLengths && rebarShape.GetRebarShapeDefinition() is RebarShapeDefinitionByArc)
            {
                szParamVal = szParamVal + properties.SegmentLengthDimensionsOffset * 2;
            }
            return szParamVal;
        }
        #endregion
    }
}
