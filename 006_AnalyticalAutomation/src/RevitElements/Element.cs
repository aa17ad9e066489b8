/*
 * Provides Dynamo extension methods that read the location geometry of Revit walls, floors, beams
 * and columns, check whether that geometry can become an analytical member or panel, and build or
 * refresh physical structural elements from analytical members and panels. The query methods
 * choose a helper by the element's built-in category and turn caught exceptions into status
 * objects whose Message joins a resource text with the caught detail. ByAnalyticalMember and
 * ByAnalyticalPanel share one path: guard checks, a lookup of an already associated element, and
 * then one of three outcomes. They create and associate a new element, or they validate the new
 * geometry, delete the old element, recreate it and reassociate it, or they keep the old element
 * and update only its parameters. Errors on those two creation paths are returned as message
 * strings rather than thrown, so their result is either an element or a string, and both methods
 * create, delete and modify elements in RevitShared.Document.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Autodesk.DesignScript.Geometry;
using DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Analysis;
using AnalyticalAutomation.AnalyticalElements;
using Revit.Elements;
using Autodesk.DesignScript.Runtime;
using Dynamo.Graph.Nodes;

namespace AnalyticalAutomation.RevitElements
{
    /// <summary>
    /// Static holder of the extension methods. Its nested status classes carry validation results,
    /// and the private parameter snapshot class and creation delegate serve the structural element
    /// creation path.
    /// </summary>
    public static class Element
    {
        /// <summary>
        /// Gets element's location geometry. Supported: Wall, Floor, StructuralFramingInstance and FamilyInstance of category Structural Column.
        /// </summary>
        /// <param name="element">Revit Element</param>
        /// <returns name="Geometry">Geometry of the element. Wall-Surface, Floor-Surface, StructuralFramingInstance-Curve, FamilyInstance-Curve</returns>
        /// <exception cref="ArgumentNullException">element is null.</exception>
        /// <exception cref="Exception">element is in-place, category is not valid or it doesn't have an actual geometry.</exception>
        public static Autodesk.DesignScript.Geometry.Geometry GetActualLocation(this Revit.Elements.Element element)
        {
            // A null element throws before any helper runs. In-place models are rejected next,
            // before the category is read, so an in-place wall fails here and never reaches the
            // wall branch.
            if (element == null) { throw new ArgumentNullException("element"); }
            if (element.SuppsDynRvt().IsInPlaceModel()) { throw new Exception(Properties.Resources.ElementInPlaceModel); }

            // The category alone selects the branch, and the element is then cast to the wrapper
            // type that branch expects before its helper computes the geometry.
            BuiltInCategory category = element.SuppsDynRvt().GetEnumCategory();

            if (category == BuiltInCategory.OST_StructuralFraming) { return (element as Revit.Elements.StructuralFraming).SuppsDynRvtBeam().GetActualLocation(); }
            else if (category == BuiltInCategory.OST_StructuralColumns) { return (element as Revit.Elements.StructuralFraming).SuppsDynRvtColumn().GetActualLocation(); }
            else if (category == BuiltInCategory.OST_Floors) { return (element as Revit.Elements.Floor).SuppsDynRvt().GetActualLocation(); }
            else if (category == BuiltInCategory.OST_Walls) { return (element as Revit.Elements.Wall).SuppsDynRvt().GetActualLocation(); }

            // Reached for any category other than the four handled above, for example a roof,
            // which fails with the category-not-valid resource text.
            throw new Exception(Properties.Resources.ElementCategoryNotValid);
        }

        /// <summary>
        /// Non-throwing counterpart of GetActualLocation with the same in-place check and category
        /// dispatch. It answers false for in-place models and for unsupported categories instead of
        /// throwing, though null input still throws.
        /// </summary>
        internal static bool hasActualLocation(this Revit.Elements.Element element)
        {
            if (element == null) { throw new ArgumentNullException("element"); }
            if (element.SuppsDynRvt().IsInPlaceModel()) { return false; }

            BuiltInCategory category = element.SuppsDynRvt().GetEnumCategory();

            if (category == BuiltInCategory.OST_StructuralFraming) { return (element as Revit.Elements.StructuralFraming).SuppsDynRvtBeam().HasActualLocation(); }
            else if (category == BuiltInCategory.OST_StructuralColumns) { return (element as Revit.Elements.StructuralFraming).SuppsDynRvtColumn().HasActualLocation(); }
            else if (category == BuiltInCategory.OST_Floors) { return (element as Revit.Elements.Floor).SuppsDynRvt().HasActualLocation(); }
            else if (category == BuiltInCategory.OST_Walls) { return (element as Revit.Elements.Wall).SuppsDynRvt().HasActualLocation(); }

            return false;
        }

        /// <summary>
        /// Checks whether element has actual location. Supported: Wall, Floor, StructuralFramingInstance and FamilyInstance of category Structural Column.
        /// </summary>
        /// <param name="element">Revit Element</param>
        /// <returns name="bool">Returns true if element has actual location property.</returns>
        /// <returns name="exceptionMessage">Contains the exception message from actual location getter.</returns>        
        [NodeCategory("Query")]
        [MultiReturn(new[] { "bool", "exceptionMessage" })]
        public static Dictionary<string, object> HasActualLocation(this Revit.Elements.Element element)
        {
            // The boolean test runs first. GetActualLocation is called only when that test reports
            // false, and only to capture why, so the geometry it might return is discarded.
            bool hasActualLocation = Element.hasActualLocation(element);
            // Stays empty when the location exists, and also when the getter does not throw even
            // though the test said false.
            string exceptionMessage = "";

            if (!hasActualLocation)
            {
                try
                {
                    GetActualLocation(element);
                }
                catch (Exception ex)
                {
                    exceptionMessage = ex.Message;
                }
            }

            // Keys must match the names in the MultiReturn attribute, which Dynamo uses to split
            // the dictionary into the node's two outputs.
            return new Dictionary<string, object>
            {
                { "bool", hasActualLocation },
                { "exceptionMessage", exceptionMessage }
            };
        }

        /// <summary>
        /// Checks whether element's actual location is valid for translation to analytical member.
        /// </summary>
        /// <param name="element">Revit Element</param>
        /// <returns>Returns true if element is valid for analytical member.</returns>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "bool", "exceptionMessage" })]
        public static Dictionary<string, object> IsValidForAnalyticalMember(this Revit.Elements.Element element)
        {
            // The internal validator treats null as a missing location and returns false, but this
            // public node throws for null instead.
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            bool valid;
            ElementValidForAnalyticalMemberStatus status;
            // The status carries the reason. Its Message is empty for a valid element, because
            // Valid maps to no resource text and no extra detail is passed.
            valid = element.HasActualLocationValidForAnalyticalMemberWithStatus(out status);

            return new Dictionary<string, object>
            {
                { "bool", valid },
                { "exceptionMessage", status.Message }
            };
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: null input, then category
        /// (only structural framing and structural columns pass), then whether a location exists,
        /// then whether the location curve is valid. For example, a wall fails with
        /// ElementCategoryNotValid even if its geometry is fine. A beam without a location fails
        /// with ElementHasNoActualLocation plus the getter's exception text.
        /// </summary>
        internal static bool HasActualLocationValidForAnalyticalMemberWithStatus(this Revit.Elements.Element element, out ElementValidForAnalyticalMemberStatus status)
        {
            // Default status used by the early null return. Every later exit replaces it.
            status = new ElementValidForAnalyticalMemberStatus(ElementValidForAnalyticalMemberStatusEnum.ElementHasNoActualLocation);

            if (element == null)
            {
                return false;
            }

            BuiltInCategory category = element.SuppsDynRvt().GetEnumCategory();

            if (category != BuiltInCategory.OST_StructuralFraming && category != BuiltInCategory.OST_StructuralColumns)
            {
                status = new ElementValidForAnalyticalMemberStatus(ElementValidForAnalyticalMemberStatusEnum.ElementCategoryNotValid);
                return false;
            }

            // hasActualLocation already returns false for in-place models, so those stop here and
            // never reach the curve check.
            if (!element.hasActualLocation())
            {
                string exceptionMessage = null;
                try
                {
                    // Called only to collect the exception text for the status, and its result is
                    // discarded. If it does not throw, the detail stays null and Message holds
                    // only the resource text.
                    GetActualLocation(element);
                }
                catch (Exception ex)
                {
                    exceptionMessage = ex.Message;
                }

                status = new ElementValidForAnalyticalMemberStatus(ElementValidForAnalyticalMemberStatusEnum.ElementHasNoActualLocation, exceptionMessage);
                return false;
            }

            // The location is computed a second time and cast to a curve. On failure, the curve
            // validator's own message is passed as the detail, so the caller sees both the general
            // and the specific reason.
            if (!Geometry.Curve.IsValidForAnalyticalMemberWithStatus(element.GetActualLocation() as Autodesk.DesignScript.Geometry.Curve, out Geometry.Curve.CurveValidForAnalyticalMemberStatus curveStatus))
            {
                status = new ElementValidForAnalyticalMemberStatus(ElementValidForAnalyticalMemberStatusEnum.ActualLocationNotValid, curveStatus.Message);
                return false;
            }

            status = new ElementValidForAnalyticalMemberStatus(ElementValidForAnalyticalMemberStatusEnum.Valid);
            return true;
        }

        /// <summary>
        /// Checks whether element's actual location is valid for translation to analytical panel.
        /// </summary>
        /// <param name="element">Revit Element</param>
        /// <param name="checkOpenings">specifies whether or not to check for opening validity, possible invalid opening geometry will be ignored. default: true</param>
        /// <returns>Returns true if element is valid for analytical panel.</returns>
        [NodeCategory("Query")]
        [MultiReturn(new[] { "bool", "exceptionMessage" })]
        public static Dictionary<string, object> IsValidForAnalyticalPanel(this Revit.Elements.Element element, bool checkOpenings = true)
        {
            // Same public contract as IsValidForAnalyticalMember: null throws here, while other
            // failures come back as false with a message.
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            bool valid;
            ElementValidForAnalyticalPanelStatus status;
            // checkOpenings is passed unchanged to the per-face surface check.
            valid = element.HasActualLocationValidForAnalyticalPanelWithStatus(checkOpenings, out status);

            return new Dictionary<string, object>
            {
                { "bool", valid },
                { "exceptionMessage", status.Message }
            };
        }

        /// <summary>
        /// Same order as the member check but for floors and walls, with no null guard of its own.
        /// Callers must therefore pass a non-null element, which IsValidForAnalyticalPanel ensures
        /// before calling.
        /// </summary>
        internal static bool HasActualLocationValidForAnalyticalPanelWithStatus(this Revit.Elements.Element element, bool checkOpeningsValidity, out ElementValidForAnalyticalPanelStatus status)
        {
            BuiltInCategory category = element.SuppsDynRvt().GetEnumCategory();
            if (category != BuiltInCategory.OST_Floors && category != BuiltInCategory.OST_Walls)
            {
                status = new ElementValidForAnalyticalPanelStatus(ElementValidForAnalyticalPanelStatusEnum.ElementCategoryNotValid);
                return false;
            }

            // In-place models and elements whose location cannot be computed stop here. The getter
            // is then called only to capture its exception text as the detail.
            if (!element.hasActualLocation())
            {
                string exceptionMessage = null;
                try
                {
                    GetActualLocation(element);
                }
                catch (Exception ex)
                {
                    exceptionMessage = ex.Message;
                }

                status = new ElementValidForAnalyticalPanelStatus(ElementValidForAnalyticalPanelStatusEnum.ElementHasNoActualLocation, exceptionMessage);
                return false;
            }

            // Any exception raised inside this block, including one raised while exploding the
            // location, is turned into ActualLocationNotValid with no detail instead of being
            // passed on.
            try
            {
                // The location is exploded into its faces, and the first face that fails the
                // surface check is kept. If every face passes, the result is null. For example, if
                // the first of three faces passes and the second fails, the second is returned and
                // the third is never checked.
                Autodesk.DesignScript.Geometry.Surface actualLocation = (GetActualLocation(element) as PolySurface).Explode().FirstOrDefault(x => !Geometry.Surface.IsValidForAnalyticalPanelWithStatus(x as Autodesk.DesignScript.Geometry.Surface, checkOpeningsValidity, out Geometry.Surface.SurfaceValidForAnalyticalPanelStatus surfaceStatus)) as Autodesk.DesignScript.Geometry.Surface;
                if (actualLocation != null)
                {
                    // The check is repeated on the failing face because the status produced inside
                    // the lambda cannot be reached here. This second call exists only to obtain
                    // that status's Message.
                    Geometry.Surface.IsValidForAnalyticalPanelWithStatus(actualLocation, checkOpeningsValidity, out Geometry.Surface.SurfaceValidForAnalyticalPanelStatus surfaceStatus);
                    status = new ElementValidForAnalyticalPanelStatus(ElementValidForAnalyticalPanelStatusEnum.ActualLocationNotValid, surfaceStatus.Message);
                    return false;
                }
            }
            catch (Exception)
            {
                status = new ElementValidForAnalyticalPanelStatus(ElementValidForAnalyticalPanelStatusEnum.ActualLocationNotValid);
                return false;
            }

            // Reached only when every exploded face passed the surface check.
            status = new ElementValidForAnalyticalPanelStatus(ElementValidForAnalyticalPanelStatusEnum.Valid);
            return true;
        }

        /// <summary>
        /// Creates, updates or obtains structural element by analytical member or via extensible storage label. Structural element can be - Structural Column, Beam.
        /// </summary>
        /// <param name="analyticalMember">Analytical member from which structural element will be created.</param>
        /// <param name="updateGeometry">Specify whether to update geometry if the structural element is already created. When true, 
        /// the existing structural element will be completely deleted and a new one will be created using changed geometry from the
        /// linked analytical member. </param>
        /// <param name="updateParameters">Specify whether to update parameters (type, material, cross section rotation and in addition to 
        /// structural columns, base and top levels) if the structural element is already associated.</param>
        /// <param name="preserveExistingJoin">Specify whether to update structural element's endcaps allowed join at location parameter if existing.
        /// If true the original joining will be preserved. If false, endcaps allowed join at location parameter will be updated using specified
        /// by <see name="generateDefaultJoin"/> value. Only valid in cases when updateParameters is true.</param>
        /// <param name="generateDefaultJoin">Determines whether to set by default join or to disallow joining in cases when 
        /// <see name="updateParameters"/> is true and <see name="preserveExistingJoin"/> is false. 
        /// If true the structural framing's endcaps will allow join at location, otherwise join will be disallowed.</param>
        /// <returns>Structural element (structural framing, column).</returns>
        [NodeCategory("Create")]
        public static object ByAnalyticalMember(Revit.Elements.Element analyticalMember,
                                         bool updateGeometry = true,
                                         bool updateParameters = true,
                                         bool preserveExistingJoin = true,
                                         bool generateDefaultJoin = true)
        {
            // Each guard returns a message string instead of throwing, so this node's output is
            // either an element or a string. All of these checks run before the document is
            // changed.
            if (RevitShared.Document.IsFamilyDocument) { return ERROR(Properties.Resources.CannotBeUsedInAFamilyProject); }
            // A null input is reported as the full ToString text of an ArgumentNullException, not
            // as a resource message.
            if (analyticalMember == null) { return ERROR(new ArgumentNullException(nameof(analyticalMember)).ToString()); }
            if (!(analyticalMember.InternalElement is Autodesk.Revit.DB.Structure.AnalyticalMember)) { return ERROR(Properties.Resources.ElementMustBeAnalyticalMember, analyticalMember.Id); }

            // Wraps the element as the project's analytical member type. The Revit member is then
            // read back from that wrapper, because the wrapper is the object that later reports
            // and records the association.
            AnalyticalAutomation.AnalyticalElements.AnalyticalMember analyticalMemberDyn = AnalyticalAutomation.AnalyticalElements.AnalyticalElement.ConvertFromElement(analyticalMember) as AnalyticalAutomation.AnalyticalElements.AnalyticalMember;
            Autodesk.Revit.DB.Structure.AnalyticalMember analyticalMemberRvt = analyticalMemberDyn.InternalElement as Autodesk.Revit.DB.Structure.AnalyticalMember;
            if (analyticalMemberRvt == null) { return ERROR(Properties.Resources.ElementNotValid, analyticalMember.Id); }

            // The section type decides what gets built. Its category chooses framing or column,
            // and the same id is reselected as a Dynamo FamilyType for the creation helpers. A
            // member without a section type stops here.
            Autodesk.Revit.DB.Element sectionTypeRvt = RevitShared.Document.GetElement(analyticalMemberRvt.SectionTypeId);
            if (sectionTypeRvt == null) { return ERROR(Properties.Resources.AnalyticalMemberDoesntHaveSectionType, analyticalMember.Id); }
            BuiltInCategory category = sectionTypeRvt.Category.BuiltInCategory;
            Revit.Elements.FamilyType familyTypeDyn = Revit.Elements.ElementSelector.ByElementId(analyticalMemberRvt.SectionTypeId.Value) as Revit.Elements.FamilyType;

            Revit.Elements.Element structuralElementDyn;
            // A non-null result sends the method down the update path. Null means a new element is
            // created.
            Revit.Elements.Element associatedElement = analyticalMemberDyn.GetAssociatedElementIfExists();

            if (associatedElement == null)
            {
                // Any section type category other than structural framing is built as a column, so
                // the column helper also receives categories outside these two.
                if (category == BuiltInCategory.OST_StructuralFraming)
                {
                    structuralElementDyn = TryCreateStructuralFraming(analyticalMemberDyn, familyTypeDyn, out string errorMessage);
                    if (errorMessage != null) { return ERROR(errorMessage); }

                    // New framing always gets its end joins set from generateDefaultJoin, whatever
                    // preserveExistingJoin says, since there is no earlier join to keep.
                    SetStructuralFramingJoin(structuralElementDyn, generateDefaultJoin);
                }
                else
                {
                    structuralElementDyn = TryCreateStructuralColumn(analyticalMemberDyn, familyTypeDyn, out string errorMessage);
                    if (errorMessage != null) { return ERROR(errorMessage); }
                }

                // After creation, the element is linked to the member and then given the member's
                // section type, material, cross-section rotation and, for columns, its base and
                // top levels.
                analyticalMemberDyn.AssociateElementWithNoElementTypeCheck(structuralElementDyn);
                InheritAnalyticalMemberParameters(analyticalMemberRvt, structuralElementDyn);
                return structuralElementDyn;
            }

            LinearElementParametersValuesSet prevParameters;
            try
            {
                // Takes a snapshot of the existing element's type, material, rotation and category
                // before anything is deleted, so the values can be copied onto a replacement. If
                // reading fails, the element is treated as the wrong kind and nothing changes.
                prevParameters = LinearElementParametersValuesSet.GetFrom(associatedElement);
            }
            catch (Exception)
            {
                return ERROR(Properties.Resources.AnalyticalMemberAssociatedToAnotherType_NoUpdate, analyticalMember.Id);
            }

            // If the section type is now a column but the associated element is framing, or the
            // reverse, no update is attempted. The error is returned and the existing element is
            // left as it was.
            if (category != prevParameters.Category)
            {
                return ERROR(Properties.Resources.AnalyticalMemberAssociatedToAnotherType_NoUpdate, analyticalMember.Id);
            }

            //  - update geometry, replace the old with new
            if (updateGeometry)
            {
                if (category == BuiltInCategory.OST_StructuralFraming)
                {
                    // Geometry is validated before the old element is deleted, so an unsuitable
                    // curve returns an error while the existing element and its association stay
                    // in place. TryCreateStructuralFraming repeats this same check.
                    if (!analyticalMemberDyn.Curve.HasGeometryValidForStructuralFraming())
                    {
                        return ERROR(Properties.Resources.AnalyticalMemberOfStructuralFramingWithInvalidGeometry, analyticalMember.Id);
                    }

                    // The sequence is unlink, delete, recreate, relink, so after a successful
                    // update the member is linked only to the replacement.
                    associatedElement.RemoveAssociation();
                    RevitShared.Document.Delete(associatedElement.InternalElement.Id);
                    structuralElementDyn = TryCreateStructuralFraming(analyticalMemberDyn, familyTypeDyn, out string errorMessage);
                    if (errorMessage != null) { return ERROR(errorMessage); }

                }
                else
                {
                    // Column geometry is likewise checked before the old column is removed.
                    if (!analyticalMemberDyn.Curve.HasGeometryValidForColumn())
                    {
                        return ERROR(Properties.Resources.AnalyticalMemberOfStructuralColumnWithInvalidGeometry, analyticalMember.Id);
                    }

                    associatedElement.RemoveAssociation();
                    RevitShared.Document.Delete(associatedElement.InternalElement.Id);
                    structuralElementDyn = TryCreateStructuralColumn(analyticalMemberDyn, familyTypeDyn, out string errorMessage);
                    if (errorMessage != null) { return ERROR(errorMessage); }
                }

                analyticalMemberDyn.AssociateElementWithNoElementTypeCheck(structuralElementDyn);

                // With updateParameters true, the replacement takes its values from the analytical
                // member. Otherwise the snapshot puts the old element's type, material and
                // rotation back onto it. Levels are not part of the snapshot and are left as
                // creation set them.
                if (updateParameters)
                {
                    InheritAnalyticalMemberParameters(analyticalMemberRvt, structuralElementDyn);
                }
                else
                {
                    prevParameters.CopyTo(structuralElementDyn);
                }
            }
            else
            {
                // Without a geometry update, the existing element itself is returned and only its
                // parameters may change.
                structuralElementDyn = associatedElement;
                if (updateParameters)
                {
                    InheritAnalyticalMemberParameters(analyticalMemberRvt, structuralElementDyn);
                }
            }


            // Joins are reset only for framing, and only when the caller chooses not to preserve
            // them. This applies both to a recreated element and to a kept one.
            if (!preserveExistingJoin && structuralElementDyn.SuppsDynRvt().GetEnumCategory() == BuiltInCategory.OST_StructuralFraming)
            {
                SetStructuralFramingJoin(structuralElementDyn, generateDefaultJoin);
            }

            return structuralElementDyn;
        }

        /// <summary>
        /// Returns a null element with a message on failure, and an element with a null message on
        /// success. Callers test the message, not the element.
        /// </summary>
        private static Revit.Elements.Element TryCreateStructuralFraming(AnalyticalAutomation.AnalyticalElements.AnalyticalMember analyticalMemberDyn, Revit.Elements.FamilyType structuralFramingTypeDyn, out string errorMessage)
        {
            Revit.Elements.Element structuralFramingDyn = null;
            errorMessage = null;

            if (!analyticalMemberDyn.Curve.HasGeometryValidForStructuralFraming())
            {
                // The resource text gets the member's id through the formatting overload.
                errorMessage = ERROR(Properties.Resources.AnalyticalMemberOfStructuralFramingWithInvalidGeometry, analyticalMemberDyn.Id);
                return structuralFramingDyn;
            }

            try
            {
                structuralFramingDyn = CreateStructuralFraming(analyticalMemberDyn, structuralFramingTypeDyn);
            }
            catch (Exception ex)
            {
                // The caught text passes through unchanged, because the single-argument ERROR
                // returns its input.
                errorMessage = ERROR(ex.Message);
            }
            return structuralFramingDyn;
        }

        private static Revit.Elements.Element CreateStructuralFraming(AnalyticalAutomation.AnalyticalElements.AnalyticalMember analyticalMemberDyn, Revit.Elements.FamilyType structuralFramingTypeDyn)
        {
            // Framing is built along the member's curve in its stored direction. Columns are
            // reoriented instead.
            Revit.Elements.Element beamDyn = TryCreateStructuralLinearElement(analyticalMemberDyn, structuralFramingTypeDyn, analyticalMemberDyn.Curve, Revit.Elements.StructuralFraming.BeamByCurve);
            if (beamDyn != null)
            {
                beamDyn.SetElemDynParameterById(BuiltInParameter.FRAME_CATEGORY_PARAM, 1);    // 1 = Beam
            }
            return beamDyn;
        }

        /// <summary>
        /// Same contract as TryCreateStructuralFraming: a null element with a message on failure.
        /// Storing ex.Message directly gives the same text as ERROR(ex.Message).
        /// </summary>
        private static Revit.Elements.Element TryCreateStructuralColumn(AnalyticalAutomation.AnalyticalElements.AnalyticalMember analyticalMemberDyn, Revit.Elements.FamilyType structuralFramingTypeDyn, out string errorMessage)
        {
            Revit.Elements.Element columnDyn = null;
            errorMessage = null;

            if (!analyticalMemberDyn.Curve.HasGeometryValidForColumn())
            {
                errorMessage = ERROR(Properties.Resources.AnalyticalMemberOfStructuralColumnWithInvalidGeometry, analyticalMemberDyn.Id);
                return columnDyn;
            }

            try
            {
                columnDyn = CreateStructuralColumn(analyticalMemberDyn, structuralFramingTypeDyn);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
            return columnDyn;
        }

        private static Revit.Elements.Element CreateStructuralColumn(AnalyticalAutomation.AnalyticalElements.AnalyticalMember analyticalMemberDyn, Revit.Elements.FamilyType structuralFramingType)
        {
            // Columns are built bottom-up. The curve is reversed unless its start is strictly
            // lower than its end. For example, a start Z of 12 and an end Z of 0 gives a reversed
            // curve running from 0 to 12. Equal Z values also lead to reversal because the test is
            // strict.
            var curveDyn = analyticalMemberDyn.Curve.StartPoint.Z < analyticalMemberDyn.Curve.EndPoint.Z ? analyticalMemberDyn.Curve : analyticalMemberDyn.Curve.Reverse();
            return TryCreateStructuralLinearElement(analyticalMemberDyn, structuralFramingType, curveDyn, Revit.Elements.StructuralFraming.ColumnByCurve);
        }

        /// <summary>
        /// Shared by beams and columns. It reads the member's level, resolves it as a Dynamo Level
        /// and calls the supplied creation function with the curve, level and type.
        /// </summary>
        private static Revit.Elements.Element TryCreateStructuralLinearElement(AnalyticalAutomation.AnalyticalElements.AnalyticalMember analyticalMemberDyn, Revit.Elements.FamilyType structuralFramingTypeDyn, Autodesk.DesignScript.Geometry.Curve curveDyn, CreationMethod creationMethod)
        {
            Autodesk.Revit.DB.Structure.AnalyticalMember analyticalMemberRvt = analyticalMemberDyn.InternalElement as Autodesk.Revit.DB.Structure.AnalyticalMember;
            // A level id of -1, Revit's invalid element id value, is rejected by throwing. The Try
            // wrappers catch that exception and turn it into an error message.
            if (analyticalMemberRvt.LevelId.Value == -1)
            {
                throw new Exception(Properties.Resources.AnalyticalMemberPropertiesNotFullyGenerated);
            }

            Revit.Elements.Level levelDyn = Revit.Elements.ElementSelector.ByElementId(analyticalMemberRvt.LevelId.Value) as Revit.Elements.Level;

            return creationMethod(curveDyn, levelDyn, structuralFramingTypeDyn);
        }

        /// <summary>
        /// Copies the analytical member's section type, material and cross-section rotation onto
        /// the structural element through built-in parameters.
        /// </summary>
        private static void InheritAnalyticalMemberParameters(Autodesk.Revit.DB.Structure.AnalyticalMember analyticalMemberRvt, Revit.Elements.Element structuralElementDyn)
        {
            structuralElementDyn.SetElemDynParameterById(BuiltInParameter.FAMILY_TYPE_PARAM, analyticalMemberRvt.SectionTypeId);
            structuralElementDyn.SetElemDynParameterById(BuiltInParameter.STRUCTURAL_MATERIAL_PARAM, analyticalMemberRvt.MaterialId);
            structuralElementDyn.SetElemDynParameterById(BuiltInParameter.STRUCTURAL_BEND_DIR_ANGLE, analyticalMemberRvt.CrossSectionRotation);

            // The section type is looked up again to decide whether the column levels also apply.
            // Framing gets no level update here.
            if (RevitShared.Document.GetElement(analyticalMemberRvt.SectionTypeId).Category.BuiltInCategory == BuiltInCategory.OST_StructuralColumns)
            {
                UpdateLevelsInheritedFromColumn(analyticalMemberRvt, structuralElementDyn as Revit.Elements.StructuralFraming);
            }
        }

        /// <summary>
        /// Reads the base and top levels from the analytical member's column level parameters and
        /// writes them to the element's schedule base and top level parameters.
        /// </summary>
        private static void UpdateLevelsInheritedFromColumn(Autodesk.Revit.DB.Structure.AnalyticalMember analyticalMemberRvt, Revit.Elements.StructuralFraming associatedColumnDyn)
        {
            ElementId baseLevelId = analyticalMemberRvt.GetParameterById(Autodesk.Revit.DB.BuiltInParameter.COLUMN_BASE_LEVEL_PARAM).AsElementId();
            associatedColumnDyn.SetElemDynParameterById(BuiltInParameter.SCHEDULE_BASE_LEVEL_PARAM, baseLevelId);

            ElementId topLevelId = analyticalMemberRvt.GetParameterById(Autodesk.Revit.DB.BuiltInParameter.COLUMN_TOP_LEVEL_PARAM).AsElementId();
            associatedColumnDyn.SetElemDynParameterById(BuiltInParameter.SCHEDULE_TOP_LEVEL_PARAM, topLevelId);
        }

        /// <summary>
        /// Applies the same setting to both ends, treating the wrapped Revit element as a
        /// FamilyInstance.
        /// </summary>
        private static void SetStructuralFramingJoin(Revit.Elements.Element structuralFramingDyn, bool isJoinAllowed)
        {
            if (isJoinAllowed)
            {
                StructuralFramingUtils.AllowJoinAtEnd((structuralFramingDyn.InternalElement as Autodesk.Revit.DB.FamilyInstance), 0); // 0-Start
                StructuralFramingUtils.AllowJoinAtEnd((structuralFramingDyn.InternalElement as Autodesk.Revit.DB.FamilyInstance), 1); // 1-End
            }
            else
            {
                StructuralFramingUtils.DisallowJoinAtEnd((structuralFramingDyn.InternalElement as Autodesk.Revit.DB.FamilyInstance), 0);  // 0-Start
                StructuralFramingUtils.DisallowJoinAtEnd((structuralFramingDyn.InternalElement as Autodesk.Revit.DB.FamilyInstance), 1);  // 1-End
            }
        }


        /// <summary>
        /// Returns its argument unchanged, so a message needing no id passes through as is.
        /// </summary>
        private static string ERROR(string resourcesMessage)
        {
            return resourcesMessage;
        }

        /// <summary>
        /// Fills the {0} placeholder of a resource text with the element id. For example, "Element
        /// {0} is invalid." with id 4711 becomes "Element 4711 is invalid."
        /// </summary>
        private static string ERROR(string resourcesMessage, long elementId)
        {
            return String.Format(resourcesMessage, elementId);
        }

        /// <summary>
        /// Creates, updates or obtains element (wall or floor) by analytical panel. 
        /// Element can be get from associated label in extensible storage, updated or newly created by the analytical panel.
        /// </summary>
        /// <param name="analyticalPanel">The analytical panel to convert from.</param>
        /// <param name="updateGeometry">Specify whether to update geometry if the element is already created. When true, the old element will be deleted and a new one will be created, using the new changed geometry from linked analytical panel. Otherwise old element geometry is not changed.</param>
        /// <param name="updateParameters">Specify whether to update parameters (WallType or FloorType) if the element is already created.</param>
        /// <param name="includeOpenings">Analytical panel openings will be considered for element's creation/update if this parameter is true. Possible invalid openings will be ignored.</param>
        /// <param name="preserveExistingJoin">Specify whether to update element's wall endcaps allowed join at location property. If true the joining will
        /// not be updated. Only valid in cases when updateParameters is true.</param>
        /// <param name="generateDefaultJoin">Determines whether to set by default join or to disallow joining in cases when updateParameters is true and
        /// preserveExistingJoin is false. If true the wall's endcaps will allow join at location, otherwise join will be disallowed.</param>
        /// <returns>Element (wall or floor).</returns>
        [NodeCategory("Create")]
        public static object ByAnalyticalPanel(Revit.Elements.Element analyticalPanel, bool updateGeometry = true, bool updateParameters = true, bool includeOpenings = true, bool preserveExistingJoin = true, bool generateDefaultJoin = true)
        {
            // Same guard pattern as ByAnalyticalMember: each failure returns a message string and
            // the document is left unchanged.
            if (RevitShared.Document.IsFamilyDocument) { return ERROR(Properties.Resources.CannotBeUsedInAFamilyProject); }
            if (analyticalPanel == null) { return ERROR(new ArgumentNullException(nameof(analyticalPanel)).ToString()); }
            if (!(analyticalPanel.InternalElement is Autodesk.Revit.DB.Structure.AnalyticalPanel)) { return ERROR(Properties.Resources.ElementMustBeAnalyticalPanel, analyticalPanel.Id); }

            AnalyticalAutomation.AnalyticalElements.AnalyticalPanel analyticalPanelDyn = AnalyticalAutomation.AnalyticalElements.AnalyticalElement.ConvertFromElement(analyticalPanel) as AnalyticalAutomation.AnalyticalElements.AnalyticalPanel;
            if (!(analyticalPanelDyn.InternalElement is Autodesk.Revit.DB.Structure.AnalyticalPanel)) { return ERROR(Properties.Resources.ElementNotValid, analyticalPanel.Id); }

            Autodesk.Revit.DB.HostObjAttributes matchingTypeRvt;
            // The panel determines its own target. The enum says wall, floor or none, and
            // matchingTypeRvt receives the wall or floor type to use. A wall or floor result
            // without a type gets its own message, and None gets a general one.
            AnalyticalPanelMatchingTypeEnum determinedMatchingEnumValue = analyticalPanelDyn.DetermineMatchingElementType(out matchingTypeRvt);
            if (determinedMatchingEnumValue == AnalyticalPanelMatchingTypeEnum.Wall && matchingTypeRvt == null) { return ERROR(Properties.Resources.AnalyticalPanelOfWallNotMathingType, analyticalPanel.Id); }
            if (determinedMatchingEnumValue == AnalyticalPanelMatchingTypeEnum.Floor && matchingTypeRvt == null) { return ERROR(Properties.Resources.AnalyticalPanelOfFloorNotMathingType, analyticalPanel.Id); }
            if (determinedMatchingEnumValue == AnalyticalPanelMatchingTypeEnum.None) { return ERROR(Properties.Resources.AnalyticalPanelNotMatchingType, analyticalPanel.Id); }


            Revit.Elements.Element resultElementDyn;
            // A non-null associated element switches the method from creation to update.
            Revit.Elements.Element associatedElementDyn = analyticalPanelDyn.GetAssociatedElementIfExists();
            Autodesk.Revit.DB.HostObjAttributes associatedTypeRvt;

            if (associatedElementDyn == null)
            {
                // The new element is built with the matching type, with openings cut out when
                // requested. Only walls then get their end joins set from generateDefaultJoin.
                resultElementDyn = TryCreatePlanarElement(analyticalPanelDyn, determinedMatchingEnumValue, matchingTypeRvt, includeOpenings, out string errorMessage);
                if (errorMessage != null) { return ERROR(errorMessage); }

                if (determinedMatchingEnumValue == AnalyticalPanelMatchingTypeEnum.Wall)
                {
                    SetWallJoin(resultElementDyn, generateDefaultJoin);
                }

                analyticalPanelDyn.AssociateElementWithNoElementTypeCheck(resultElementDyn);
                return resultElementDyn;
            }
            else if ((!(associatedElementDyn is Revit.Elements.Wall) && !(associatedElementDyn is Revit.Elements.Floor))
                      || ((associatedElementDyn is Revit.Elements.Wall) && determinedMatchingEnumValue != AnalyticalPanelMatchingTypeEnum.Wall)
                      || ((associatedElementDyn is Revit.Elements.Floor) && determinedMatchingEnumValue != AnalyticalPanelMatchingTypeEnum.Floor))
            {
                // Reached when the associated element is neither a wall nor a floor, or when its
                // kind differs from what the panel now matches, such as a wall associated with a
                // panel that now matches a floor.
                return ERROR(Properties.Resources.AnalyticalPanelAssociatedToAnotherType_NoUpdate, analyticalPanel.Id);
            }


            // The old element's type is captured now, before any deletion, so it can be restored
            // onto a replacement when updateParameters is false.
            if (associatedElementDyn is Revit.Elements.Wall)
            {
                associatedTypeRvt = (associatedElementDyn.InternalElement as Autodesk.Revit.DB.Wall).WallType;
            }
            else
            {
                associatedTypeRvt = (associatedElementDyn.InternalElement as Autodesk.Revit.DB.Floor).FloorType;
            }

            if (updateGeometry)
            {
                // Geometry is checked before deletion, so an unsuitable surface leaves the
                // existing element and its association intact. Any determined value other than
                // Wall is checked as a floor.
                if (determinedMatchingEnumValue == AnalyticalPanelMatchingTypeEnum.Wall)
                {
                    if (!analyticalPanelDyn.Surface.HasGeometryProperForWall())
                    {
                        return ERROR(Properties.Resources.AnalyticalPanelOfWallWithInvalidGeometry, analyticalPanel.Id);
                    }
                }
                else if (!analyticalPanelDyn.Surface.HasGeometryProperForFloor())
                {
                    return ERROR(Properties.Resources.AnalyticalPanelOfFloorWithInvalidGeometry, analyticalPanel.Id);
                }

                // Unlink, delete, recreate, relink: afterwards the panel is associated only with
                // the new element.
                associatedElementDyn.RemoveAssociation();
                RevitShared.Document.Delete(associatedElementDyn.InternalElement.Id);

                resultElementDyn = TryCreatePlanarElement(analyticalPanelDyn, determinedMatchingEnumValue, matchingTypeRvt, includeOpenings, out string errorMessage);
                if (errorMessage != null) { return ERROR(errorMessage); }

                analyticalPanelDyn.AssociateElementWithNoElementTypeCheck(resultElementDyn);

                // The replacement was built with the matching type, so it gets the old type back
                // here. Because the kinds were already checked to match, a new wall receives the
                // old wall's type and a new floor the old floor's.
                if (!updateParameters)
                {
                    if (resultElementDyn is Revit.Elements.Wall)
                    {
                        (resultElementDyn.InternalElement as Autodesk.Revit.DB.Wall).WallType = associatedTypeRvt as Autodesk.Revit.DB.WallType;
                    }

                    else
                    {
                        (resultElementDyn.InternalElement as Autodesk.Revit.DB.Floor).FloorType = associatedTypeRvt as Autodesk.Revit.DB.FloorType;
                    }
                }
            }

            else
            {
                // Without a geometry update, the element is kept and, if requested, only switched
                // to the matching type.
                resultElementDyn = associatedElementDyn;
                if (updateParameters)
                {
                    if (resultElementDyn is Revit.Elements.Wall)
                    {
                        (resultElementDyn.InternalElement as Autodesk.Revit.DB.Wall).WallType = matchingTypeRvt as Autodesk.Revit.DB.WallType;
                    }
                    else
                    {
                        (resultElementDyn.InternalElement as Autodesk.Revit.DB.Floor).FloorType = matchingTypeRvt as Autodesk.Revit.DB.FloorType;
                    }
                }
            }

            // Wall joins are reset only when the caller chooses not to preserve them. Floors never
            // get a join change.
            if (!preserveExistingJoin && resultElementDyn is Revit.Elements.Wall)
            {
                SetWallJoin(resultElementDyn, generateDefaultJoin);
            }

            return resultElementDyn;
        }

        /// <summary>
        /// Rejects elliptical arcs in the panel outline and, when openings are included, in any
        /// opening outline, before anything is created. These exits return a null element with a
        /// message, and the first opening containing such an arc ends the loop.
        /// </summary>
        private static Revit.Elements.Element TryCreatePlanarElement(AnalyticalAutomation.AnalyticalElements.AnalyticalPanel analyticalPanelDyn, AnalyticalPanelMatchingTypeEnum determinedType, Autodesk.Revit.DB.HostObjAttributes matchingType, bool includeOpenings, out string errorMessage)
        {
            Revit.Elements.Element createdElementDyn = null;
            errorMessage = null;

            if (analyticalPanelDyn.Surface.PerimeterCurves().Any((curveDyn) => { return curveDyn is EllipseArc; }))
            {
                errorMessage = ERROR(Properties.Resources.AnalyticalPanelGeometryNotSupported_EllipseArcsNotSupported, analyticalPanelDyn.Id);
                return createdElementDyn;
            }

            if (includeOpenings)
            {
                foreach (AnalyticalAutomation.AnalyticalElements.AnalyticalOpening openingDyn in analyticalPanelDyn.Openings)
                {
                    if(openingDyn.Surface.PerimeterCurves().Any((curveDyn) => { return curveDyn is EllipseArc; }))
                    {
                        errorMessage = ERROR(Properties.Resources.AnalyticalPanelOpeningsGeometryNotSupported_EllipseArcsNotSupported, analyticalPanelDyn.Id);
                        return createdElementDyn;
                    }
                }
            }

            try
            {
                // Anything other than Wall is created as a floor. ByAnalyticalPanel has already
                // returned for None, so this choice only decides between the two kinds.
                createdElementDyn =
                determinedType == AnalyticalPanelMatchingTypeEnum.Wall
                ? CreateWall(analyticalPanelDyn, matchingType, includeOpenings)
                : CreateFloor(analyticalPanelDyn, matchingType, includeOpenings);
            }
            catch (Exception ex)
            {
                errorMessage = ERROR(ex.Message);
            }

            return createdElementDyn;
        }

        /// <summary>
        /// Walls span from the panel's lowest to its highest associated level, both resolved to
        /// Dynamo Level objects.
        /// </summary>
        private static Revit.Elements.Element CreateWall(AnalyticalAutomation.AnalyticalElements.AnalyticalPanel analyticalPanelDyn, Autodesk.Revit.DB.HostObjAttributes matchingType, bool includeOpenings)
        {
            Autodesk.Revit.DB.Structure.AnalyticalPanel analyticalPanelRvt = (analyticalPanelDyn.InternalElement as Autodesk.Revit.DB.Structure.AnalyticalPanel);

            ElementId lowestElementIdRvt = analyticalPanelRvt.GetLowestAssociatedLevel();
            Revit.Elements.Level lowestLevelDyn = RevitShared.Document.GetElement(lowestElementIdRvt).ToDSType(true) as Revit.Elements.Level;
            ElementId highestElementIdRvt = analyticalPanelRvt.GetHighestAssociatedLevel();
            Revit.Elements.Level highestLevelDyn = RevitShared.Document.GetElement(highestElementIdRvt).ToDSType(true) as Revit.Elements.Level;

            Autodesk.DesignScript.Geometry.Surface surfaceToCreateDyn = GetToCreationSurface(analyticalPanelDyn, includeOpenings);

            // A matchingType that is not a WallType becomes a null type through the
            // null-conditional call.
            return Geometry.Wall.BySurface(surfaceToCreateDyn, (matchingType as Autodesk.Revit.DB.WallType)?.ToDSType(true) as Revit.Elements.WallType, lowestLevelDyn, highestLevelDyn);
        }

        private static Revit.Elements.Element CreateFloor(AnalyticalAutomation.AnalyticalElements.AnalyticalPanel analyticalPanelDyn, Autodesk.Revit.DB.HostObjAttributes matchingType, bool includeOpenings)
        {
            // Floors use only the lowest associated level.
            Autodesk.Revit.DB.Structure.AnalyticalPanel analyticalPanelRvt = (analyticalPanelDyn.InternalElement as Autodesk.Revit.DB.Structure.AnalyticalPanel);

            ElementId lowestElementIdRvt = analyticalPanelRvt.GetLowestAssociatedLevel();
            Revit.Elements.Level lowestLevelDyn = RevitShared.Document.GetElement(lowestElementIdRvt).ToDSType(true) as Revit.Elements.Level;

            Autodesk.DesignScript.Geometry.Surface surfaceToCreateDyn = GetToCreationSurface(analyticalPanelDyn, includeOpenings);
            return Geometry.Floor.BySurface(surfaceToCreateDyn, (matchingType as Autodesk.Revit.DB.FloorType)?.ToDSType(true) as Revit.Elements.FloorType, lowestLevelDyn);
        }

        /// <summary>
        /// Starts from the panel surface and, when openings are included and at least one exists,
        /// subtracts all opening surfaces in a single Difference call. With includeOpenings false
        /// or no openings, the panel surface is returned as is.
        /// </summary>
        private static Autodesk.DesignScript.Geometry.Surface GetToCreationSurface(AnalyticalAutomation.AnalyticalElements.AnalyticalPanel analyticalPanelDyn, bool includeOpenings)
        {
            Autodesk.DesignScript.Geometry.Surface toCreateSurfaceDyn = analyticalPanelDyn.Surface;
            if (includeOpenings)
            {
                List<Autodesk.DesignScript.Geometry.Surface> openingSurfaces = analyticalPanelDyn.Openings.Select(opening => opening.Surface).ToList<Autodesk.DesignScript.Geometry.Surface>();
                if (openingSurfaces.Count > 0)
                {
                    toCreateSurfaceDyn = analyticalPanelDyn.Surface.Difference(openingSurfaces);
                }
            }
            return toCreateSurfaceDyn;
        }

        /// <summary>
        /// Applies the same join setting to both wall ends.
        /// </summary>
        private static void SetWallJoin(Revit.Elements.Element wallDyn, bool isJoinAllowed)
        {
            if (isJoinAllowed)
            {
                WallUtils.AllowWallJoinAtEnd(wallDyn.InternalElement as Autodesk.Revit.DB.Wall, 0); // 0-start
                WallUtils.AllowWallJoinAtEnd(wallDyn.InternalElement as Autodesk.Revit.DB.Wall, 1); // 1-end
            }
            else
            {
                WallUtils.DisallowWallJoinAtEnd(wallDyn.InternalElement as Autodesk.Revit.DB.Wall, 0); // 0-start
                WallUtils.DisallowWallJoinAtEnd(wallDyn.InternalElement as Autodesk.Revit.DB.Wall, 1); // 1-end
            }
        }

        /// <summary>
        /// Result of the member validation: a status value plus an optional detail appended to the
        /// message on a new line.
        /// </summary>
        internal class ElementValidForAnalyticalMemberStatus
        {
            public ElementValidForAnalyticalMemberStatusEnum Status { get; }
            public string Message 
            { 
                get
                {
                    // Valid maps to no resource text, so a valid status with no detail gives an
                    // empty message. For example, ElementHasNoActualLocation with the detail "x"
                    // gives the resource text, a newline, then "x".
                    var message = string.Empty;
                    if (Status == ElementValidForAnalyticalMemberStatusEnum.ElementCategoryNotValid)
                    {
                        message = Properties.Resources.ElementCategoryNotValid;
                    }
                    else if (Status == ElementValidForAnalyticalMemberStatusEnum.ElementHasNoActualLocation)
                    {
                        message = Properties.Resources.ElementHasNoActualLocation;
                    }
                    else if (Status == ElementValidForAnalyticalMemberStatusEnum.ActualLocationNotValid)
                    {
                        message = Properties.Resources.ElementActualLocationNotValid;
                    }

                    // A null detail, which is the constructor default, adds nothing, while an
                    // empty detail still adds the newline.
                    if (AdditionalMessage != null)
                    {
                        message += "\n" + AdditionalMessage;
                    }

                    return message;
                }
            }

            /// <summary>
            /// The constructor always overwrites this initializer with the value it receives, which
            /// may be null.
            /// </summary>
            public string AdditionalMessage { get; } = string.Empty;

            internal ElementValidForAnalyticalMemberStatus(ElementValidForAnalyticalMemberStatusEnum status, string additionalMessage = null)
            {
                Status = status;
                AdditionalMessage = additionalMessage;
            }
        }

        /// <summary>
        /// Result of the panel validation, built the same way as the member status: resource text
        /// for the status, then any detail on a new line.
        /// </summary>
        internal class ElementValidForAnalyticalPanelStatus
        {
            public ElementValidForAnalyticalPanelStatusEnum Status { get; }
            public string Message
            {
                get
                {
                    var message = "";
                    if (Status == ElementValidForAnalyticalPanelStatusEnum.ElementCategoryNotValid)
                    {
                        message = Properties.Resources.ElementCategoryNotValid;
                    }
                    else if (Status == ElementValidForAnalyticalPanelStatusEnum.ElementHasNoActualLocation)
                    {
                        message = Properties.Resources.ElementHasNoActualLocation;
                    }
                    else if (Status == ElementValidForAnalyticalPanelStatusEnum.ActualLocationNotValid)
                    {
                        message = Properties.Resources.ElementActualLocationNotValid;
                    }

                    if (AdditionalMessage != null)
                    {
                        message += "\n" + AdditionalMessage;
                    }

                    return message;
                }
            }

            public string AdditionalMessage { get; } = string.Empty;

            internal ElementValidForAnalyticalPanelStatus(ElementValidForAnalyticalPanelStatusEnum status, string additionalMessage = null)
            {
                Status = status;
                AdditionalMessage = additionalMessage;
            }
        }

        /// <summary>
        /// Snapshot of a linear element's parameters, taken before the element is replaced so the
        /// values can be copied onto the new one. Each Has flag records whether that parameter
        /// existed on the source.
        /// </summary>
        private class LinearElementParametersValuesSet
        {
            public ElementId Type { get; private set; }
            public bool HasTypeParameter { get; private set; }
            public ElementId StructuralMaterial { get; private set; }
            public bool HasStructuralMaterialParameter { get; private set; }
            public double CrossSectionRotation { get; private set; }
            public bool HasCrossSectionRotationParameter { get; private set; }
            /// <summary>
            /// Compared with the section type's category to reject a member associated with the
            /// other kind of element.
            /// </summary>
            public BuiltInCategory Category { get; private set; }

            /// <summary>
            /// Gets parameter values from the element. If new parameter is added to this class, adjust the method accordingly.
            /// </summary>
            public static LinearElementParametersValuesSet GetFrom(Revit.Elements.Element element)
            {
                LinearElementParametersValuesSet parameters = new LinearElementParametersValuesSet();

                // A missing parameter leaves its value at the default and its flag false.
                Autodesk.Revit.DB.Parameter paramTypeRvt = element.GetElemDynParameterById(BuiltInParameter.FAMILY_TYPE_PARAM);
                parameters.HasTypeParameter = paramTypeRvt != null;
                if (parameters.HasTypeParameter)
                {
                    parameters.Type = paramTypeRvt.AsElementId();
                }

                Autodesk.Revit.DB.Parameter paramMatRvt = element.GetElemDynParameterById(BuiltInParameter.STRUCTURAL_MATERIAL_PARAM);
                parameters.HasStructuralMaterialParameter = paramMatRvt != null;
                if (parameters.HasStructuralMaterialParameter)
                {
                    parameters.StructuralMaterial = paramMatRvt.AsElementId();
                }

                Autodesk.Revit.DB.Parameter paramCSRotRvt = element.GetElemDynParameterById(BuiltInParameter.STRUCTURAL_BEND_DIR_ANGLE);
                parameters.HasCrossSectionRotationParameter = paramCSRotRvt != null;
                if (parameters.HasCrossSectionRotationParameter)
                {
                    parameters.CrossSectionRotation = paramCSRotRvt.AsDouble();
                }

                // Read through the same category helper used elsewhere in this class, so it can be
                // compared directly with the section type's category.
                parameters.Category = element.SuppsDynRvt().GetEnumCategory();

                return parameters;
            }

            /// <summary>
            /// Set parameters to the element. If new parameter is added to this class, adjust the method accordingly.
            /// </summary>
            public void CopyTo(Revit.Elements.Element element)
            {
                // Values are written only for parameters found on the source element, and the
                // target's other parameters are left untouched.
                if (HasTypeParameter)
                {
                    element.SetElemDynParameterById(BuiltInParameter.FAMILY_TYPE_PARAM, Type);
                }

                if (HasStructuralMaterialParameter)
                {
                    element.SetElemDynParameterById(BuiltInParameter.STRUCTURAL_MATERIAL_PARAM, StructuralMaterial);
                }

                if (HasCrossSectionRotationParameter)
                {
                    element.SetElemDynParameterById(BuiltInParameter.STRUCTURAL_BEND_DIR_ANGLE, CrossSectionRotation);
                }
            }
        }

        /// <summary>
        /// Valid is the first member, so it is also the enum's default value.
        /// </summary>
        internal enum ElementValidForAnalyticalMemberStatusEnum
        {
            Valid,
            ElementCategoryNotValid,
            ElementHasNoActualLocation,
            ActualLocationNotValid
        }

        internal enum ElementValidForAnalyticalPanelStatusEnum
        {
            Valid,
            ElementCategoryNotValid,
            ElementHasNoActualLocation,
            ActualLocationNotValid
        }

        /// <summary>
        /// Signature shared by StructuralFraming.BeamByCurve and ColumnByCurve, which lets
        /// TryCreateStructuralLinearElement work with either one.
        /// </summary>
        private delegate Revit.Elements.StructuralFraming CreationMethod(Autodesk.DesignScript.Geometry.Curve curve, Revit.Elements.Level level, Revit.Elements.FamilyType familyType);
    }
}
