/*
 * Helper methods that answer geometry and shape questions about Revit reinforcement elements for
 * bending details. They cover bar diameter, hooks, free-form work instructions, arc shape kinds,
 * whether a bar must be drawn in 3D, frame transforms and a preview rotation. Most per-bar queries
 * first pass the subelement key through getValidSubelementKey, so -1 becomes the first existing
 * bar position, and then call ReinfUtilitiesWrapper with that key. The two
 * getSpecTypeIdsFromRebarShapes overloads walk segment, vertex, arc and multiplanar definitions of
 * rebar shapes. They funnel every parameter id through addSpecTypeIdFromParamId, which appends
 * each new data type to one list passed by ref.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ReinforcementUtilities;
using System;
using System.Collections.Generic;

namespace BendingDetails
{
    public static class RebarUtils
    {
        #region Common Methods
        /// <summary>
        /// Reads BarModelDiameter from the element's RebarBarType. It returns 0.0 when the element,
        /// its document or a RebarBarType type is missing, so a caller cannot tell a missing type
        /// from a zero diameter.
        /// </summary>
        internal static double GetBarDiameter(this Element reinforcementElement)
        {
            if (reinforcementElement == null || reinforcementElement.Document == null)
                return 0.0;

            RebarBarType type = reinforcementElement.Document.GetElement(reinforcementElement.GetTypeId()) as RebarBarType;
            if (type == null)
                return 0.0;

            return type.BarModelDiameter;
        }

        /// <summary>
        /// iEnd selects the bar end, with 0 as the start and 1 as the end, matching hasHookAtStart
        /// and hasHookAtEnd. A subElem of -1 is first resolved to the first existing bar position.
        /// </summary>
        internal static ElementId GetHookId(this Element reinforcementElement, int subElem, int iEnd)
        {
            if (reinforcementElement == null)
                return ElementId.InvalidElementId;

            int key = getValidSubelementKey(subElem, reinforcementElement);
            return ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinforcementElement, key, iEnd);
        }

        /// <summary>
        /// A hook exists when the wrapper returns any id other than InvalidElementId for end 0.
        /// </summary>
        internal static bool hasHookAtStart(this Element reinforcementElement, int subElem)
        {
            if (reinforcementElement == null)
                return false;

            int key = getValidSubelementKey(subElem, reinforcementElement);
            return ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinforcementElement, key, 0) != ElementId.InvalidElementId;
        }

        /// <summary>
        /// Same test as hasHookAtStart, but for end index 1.
        /// </summary>
        internal static bool hasHookAtEnd(this Element reinforcementElement, int subElem)
        {
            if (reinforcementElement == null)
                return false;

            int key = getValidSubelementKey(subElem, reinforcementElement);
            return ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinforcementElement, key, 1) != ElementId.InvalidElementId;
        }
        
        /// <summary>
        /// True only for a free-form Rebar whose workshop instructions are Bent. RebarInSystem and
        /// shape-driven bars give false.
        /// </summary>
        internal static bool IsFreeFormBentElement(this Element reinforcementElement)
        {
            if (reinforcementElement == null)
                return false;

            Rebar rebar = reinforcementElement as Rebar;
            return rebar != null &&
               rebar.IsRebarFreeForm() &&
               rebar.GetFreeFormAccessor().WorkshopInstructions == RebarWorkInstructions.Bent;
        }

        /// <summary>
        /// Builds two frames at the start of the first curve and returns MathUtils.findTransformTo
        /// between them. The family frame uses the curve tangent as X, X cross global Z as Y, and
        /// global Z as Z. The model frame uses the model tangent as X, tangent cross bending-plane
        /// normal as Y, and the normal as Z. Any step that yields no data returns Identity. For
        /// example, a family tangent of (1,0,0) gives BasisY = (1,0,0)×(0,0,1) = (0,-1,0).
        /// </summary>
        internal static Transform ComputeTransformBetweenFamilyAndModel(this Element reinforcementElement, int barPositionIndex)
        {
            if (reinforcementElement == null)
                return Transform.Identity;

            IList<Curve> familyCurves = ReinfUtilitiesWrapper.GetReinforcementCurvesAsInFamily(reinforcementElement, true, 0, MultiplanarOption.IncludeOnlyPlanarCurves, barPositionIndex);
            // With no planar family curves there is nothing to orient, so the identity is
            // returned.
            if (familyCurves.Count == 0)
                return Transform.Identity;

            // A bent free-form bar whose only family curve is a straight line gets the identity,
            // before any model curve or bending normal is queried.
            if (reinforcementElement.IsFreeFormBentElement() && familyCurves.Count == 1 && familyCurves[0] is Line)
                return Transform.Identity;

            // ComputeDerivatives at normalized parameter 0.0 evaluates the curve start: Origin is
            // the start point and BasisX is the first derivative, the tangent.
            Transform familyCurveTransform = familyCurves[0].ComputeDerivatives(0.0, true);

            // curves in family define default family orientation, so 1st basisX is transform's basisX
            Transform modelTransform = Transform.CreateTranslation(familyCurveTransform.Origin);
            modelTransform.BasisX = familyCurveTransform.BasisX.Normalize();
            // With a horizontal tangent this gives a horizontal Y axis perpendicular to the bar,
            // because the frame always takes global Z as its Z axis.
            modelTransform.BasisY = modelTransform.BasisX.CrossProduct(XYZ.BasisZ).Normalize();
            modelTransform.BasisZ = XYZ.BasisZ;

            // The model curves use the same bar position index and planar-only option as the
            // family call above, so curve 0 here should match curve 0 there.
            IList<Curve> modelCurves = ReinfUtilitiesWrapper.GetTransformedCenterlineCurvesAtIndex(reinforcementElement, false, true, 0, MultiplanarOption.IncludeOnlyPlanarCurves, barPositionIndex);
            if (modelCurves.Count == 0)
                return Transform.Identity;

            Transform modelCurveTransform = modelCurves[0].ComputeDerivatives(0.0, true);

            // Here the bending-plane normal replaces global Z, so this frame is built the same way
            // as the family frame but in the bar's real plane.
            XYZ BarBendingPlaneNormal = ReinfUtilitiesWrapper.GetBarBendingPlaneNormalAtIndex(reinforcementElement, barPositionIndex).Normalize();
            // A zero normal would make the cross product below meaningless, so the identity is
            // returned instead.
            if (BarBendingPlaneNormal == XYZ.Zero)
                return Transform.Identity;

            // now compute binormal as crossproduct between first derivative and plane normal in the model.
            XYZ binormal = modelCurveTransform.BasisX.Normalize().CrossProduct(BarBendingPlaneNormal).Normalize();

            // A tangent of (1,0,0) with normal (0,0,1) gives binormal (0,-1,0), the same axes as
            // the family frame in that case.
            Transform modelCurveTransformInNormalizedBasis = Transform.CreateTranslation(modelCurveTransform.Origin);
            modelCurveTransformInNormalizedBasis.BasisX = modelCurveTransform.BasisX.Normalize();
            modelCurveTransformInNormalizedBasis.BasisY = binormal;
            modelCurveTransformInNormalizedBasis.BasisZ = BarBendingPlaneNormal;

            // Transform between two coordinates systems
            return MathUtils.findTransformTo(modelTransform, modelCurveTransformInNormalizedBasis);
        }

        /// <summary>
        /// Pure type test: a null element gives false.
        /// </summary>
        internal static bool IsRebarOrRebarInSystem(Element element)
        {
            if (element is Rebar || element is RebarInSystem)
                return true;

            return false;
        }

        /// <summary>
        /// Only -1 is rewritten, to the first position for which DoesBarExistAtPosition is true.
        /// For example, if positions 0 and 1 are excluded and 2 exists, it returns 2. If no
        /// position exists, -1 is returned unchanged, and any other key passes through without
        /// validation.
        /// </summary>
        internal static int getValidSubelementKey(int subelementKey, Element reinforcementElement)
        {
            if (subelementKey == -1)
            {
                // Revit elements so far have at least one bar.
                int nosBarPosition = ReinfUtilitiesWrapper.GetNumberOfBarPositions(reinforcementElement);

                for (int barpos = 0; barpos < nosBarPosition; barpos++)
                {
                    if (ReinfUtilitiesWrapper.DoesBarExistAtPosition(reinforcementElement, barpos))
                    {
                        return barpos;
                    }
                }
            }

            return subelementKey;
        }

        /// <summary>
        /// True only for a free-form Rebar with a non-null accessor whose workshop instructions are
        /// Straight. Non-Rebar elements and shape-driven bars give false.
        /// </summary>
        public static bool isRebarFreeFromKeepStraight(Element elem)
        {
            Rebar rebar = elem as Rebar;
            if (rebar == null)
                return false;

            if (!rebar.IsRebarFreeForm())
                return false;

            RebarFreeFormAccessor ra = rebar.GetFreeFormAccessor();
            if (ra == null)
                return false;
            
            return ra.WorkshopInstructions == RebarWorkInstructions.Straight;
        }

        /// <summary>
        /// Shapes defined by segments, or with no arc definition, give false. Only an arc
        /// definition of type Arc gives true.
        /// </summary>
        public static bool isArcBar(RebarShape shape)
        {
            if (shape == null)
                return false;
            RebarShapeDefinitionByArc shapeDef = shape.GetRebarShapeDefinition() as RebarShapeDefinitionByArc;

            if (shapeDef == null)
                return false;


            return shapeDef.Type == RebarShapeDefinitionByArcType.Arc;
        }

        /// <summary>
        /// Same test as isArcBar, but for the Spiral arc type.
        /// </summary>
        public static bool isSpiralBar(RebarShape shape)
        {
            if (shape == null)
                return false;
            RebarShapeDefinitionByArc shapeDef = shape.GetRebarShapeDefinition() as RebarShapeDefinitionByArc;

            if (shapeDef == null)
                return false;


            return shapeDef.Type == RebarShapeDefinitionByArcType.Spiral;
        }

        /// <summary>
        /// Same test as isArcBar, but for the LappedCircle arc type.
        /// </summary>
        public static bool isLappedCircleBar(RebarShape shape)
        {
            if (shape == null)
                return false;
            RebarShapeDefinitionByArc shapeDef = shape.GetRebarShapeDefinition() as RebarShapeDefinitionByArc;

            if (shapeDef == null)
                return false;


            return shapeDef.Type == RebarShapeDefinitionByArcType.LappedCircle;
        }

        /// <summary>
        /// A hook is out of plane when its rotation angle is not almost 0 or almost π. For
        /// simple-line shapes, a lone hook, equal angles, or angles differing by π count as planar.
        /// For example, start π/2 and end π/2 gives false. Start π/2 and end π gives true, since no
        /// rule below matches.
        /// </summary>
        public static bool Is3DBar(this Element reinforcementElement, int subElemIdx)
        {
            if (reinforcementElement == null)
                return false;

            // Keep-straight free-form bars are never 3D, and this is decided before any hook or
            // shape lookup.
            if (isRebarFreeFromKeepStraight(reinforcementElement))
                return false;

            int subelementKey = getValidSubelementKey(subElemIdx, reinforcementElement);

            // Hook presence and rotation angles are read for both ends at the resolved key, with 0
            // as the start and 1 as the end.
            bool startHook = ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinforcementElement, subelementKey, 0) != ElementId.InvalidElementId;
            bool endHook = ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinforcementElement, subelementKey, 1) != ElementId.InvalidElementId;
            double angleStartHook = ReinfUtilitiesWrapper.GetHookRotationAngleAtIndexAtEnd(reinforcementElement, subelementKey, 0);
            double angleEndHook = ReinfUtilitiesWrapper.GetHookRotationAngleAtIndexAtEnd(reinforcementElement, subelementKey, 1);

            ElementId rebarShapeId = ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(reinforcementElement, subelementKey);
            RebarShape elementRebarShape = reinforcementElement.Document.GetElement(rebarShapeId) as RebarShape;
            // Without a resolvable RebarShape the bar is treated as planar.
            if (elementRebarShape == null)
                return false;

            //case when you have Angle_Top and Angle_Bot parameters and you rotate only one of them and you apply.
            bool result = ((startHook && !MathUtils.AlmostEqual(angleStartHook, 0.0) && !MathUtils.AlmostEqual(angleStartHook, Math.PI)) ||
                            (endHook && !MathUtils.AlmostEqual(angleEndHook, 0.0) && !MathUtils.AlmostEqual(angleEndHook, Math.PI)));

            //if Angle_Top = Angle_Bot it is a simple rebar - the flag is good
            //if Angle_Top = -Angle_Bot = 180 the rebar is straight
            //for else cases the rebar is U type -> forced 3d = true
            if (result && elementRebarShape.SimpleLine)
            {
                // On a simple line, one rotated hook only turns the bar's plane, so a bar without
                // both hooks stays planar.
                if (!startHook || !endHook)
                    return false;

                if (MathUtils.AlmostEqual(angleStartHook, angleEndHook))
                    return false;

                // Start π/2 and end -π/2 fail this test but pass the next one (-π/2 = π/2 - π), so
                // such a bar is also planar.
                if (MathUtils.AlmostEqual(angleStartHook, angleEndHook - Math.PI))
                    return false;

                if (MathUtils.AlmostEqual(angleEndHook, angleStartHook - Math.PI))
                    return false;
            }

            return result;
        }

        /// <summary>
        /// Uses the all-multiplanar-curves option, unlike the planar-only queries above. A null or
        /// empty result gives false.
        /// </summary>
        internal static bool canComputeCenterlineCurves(this Element @this, int barIndex)
        {
            IList<Curve> fams = ReinfUtilitiesWrapper.GetTransformedCenterlineCurvesAtIndex(@this, true, false, 0, MultiplanarOption.IncludeAllMultiplanarCurves, barIndex);
            return fams != null && fams.Count != 0;
        }

        /// <summary>
        /// Starts the list with ReinforcementLength and Angle, so the result is never empty. It
        /// then adds the data type of each constraint parameter from every RebarShape in the
        /// document, plus the multiplanar depth parameter.
        /// </summary>
        internal static IList<ForgeTypeId> getSpecTypeIdsFromRebarShapes(Document doc)
        {
            IList<ForgeTypeId> specTypeIds = new List<ForgeTypeId>();
            specTypeIds.Add(SpecTypeId.ReinforcementLength);
            specTypeIds.Add(SpecTypeId.Angle);

            // Collects every RebarShape element in the document, not only the shapes used by
            // selected bars.
            FilteredElementCollector collector = new FilteredElementCollector(doc).OfClass(typeof(RebarShape));
            IList<Element> elems = collector.ToElements();

            foreach (Element elem in elems)
            {
                RebarShape shape = elem as RebarShape;
                if (shape != null)
                {

                    // The segment and arc casts are tested independently, so a shape contributes
                    // through whichever definition kind it has.
                    RebarShapeDefinitionBySegments itemShapeDef = shape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
                    if (itemShapeDef != null)
                    {
                        for (int indexSegment = 0; indexSegment < itemShapeDef.NumberOfSegments; indexSegment++)
                        {
                            RebarShapeSegment segment = itemShapeDef.GetSegment(indexSegment);
                            // Null segments are skipped rather than ending the walk over the
                            // remaining segments.
                            if (segment == null)
                                continue;
                            {
                                IList<RebarShapeConstraint> constraints1 = segment.GetConstraints();
                                addSpecTypeIdFromConstraints(doc, constraints1, ref specTypeIds);
                            }
                        }

                        for (int indexVertex = 0; indexVertex < itemShapeDef.NumberOfVertices; indexVertex++)
                        {
                            RebarShapeVertex vertex = itemShapeDef.GetVertex(indexVertex);
                            if (vertex == null)
                                continue;
                            {
                                IList<RebarShapeConstraint> constraints1 = vertex.GetConstraints();
                                addSpecTypeIdFromConstraints(doc, constraints1, ref specTypeIds);
                            }
                        }
                    }

                    // Arc-based shapes carry their constraints on the definition itself rather
                    // than on segments or vertices.
                    RebarShapeDefinitionByArc arcShapeDef = shape.GetRebarShapeDefinition() as RebarShapeDefinitionByArc;
                    if (arcShapeDef != null)
                    {
                        IList<RebarShapeConstraint> constraints = arcShapeDef.GetConstraints();
                        addSpecTypeIdFromConstraints(doc, constraints, ref specTypeIds);
                    }

                    RebarShapeMultiplanarDefinition multiplanarDefinition = shape.GetMultiplanarDefinition();
                    if (multiplanarDefinition != null)
                    {
                        addSpecTypeIdFromParamId(doc, multiplanarDefinition.DepthParamId, ref specTypeIds);
                    }
                }
            }

            return specTypeIds;
        }

        /// <summary>
        /// Iterates over all the constraints with parameters. And adds the spectypeid to container if it does not exist.
        /// </summary>
        /// <param name="doc">Revit document in which rebar shapes are found in.</param>
        /// <param name="constraints">A list of constraints which should have a parameter.</param>
        /// <param name="specTypeIds">The container in which the spectypeid are added.</param>
        private static void addSpecTypeIdFromConstraints(Document doc, IList<RebarShapeConstraint> constraints, ref IList<ForgeTypeId> specTypeIds)
        {
            if (constraints == null || doc == null)
                return;

            foreach (RebarShapeConstraint constraint in constraints)
            {
                if (constraint == null)
                    continue;


                addSpecTypeIdFromParamId(doc, constraint.GetParamId(), ref specTypeIds);
            }  
        }

        /// <summary>
        /// Gets the element definition and I request it spectypeid. If it does not exist already, it is added to container.
        /// </summary>
        /// <param name="doc">Document in which bar shourd be searched.</param>
        /// <param name="paramId">The parameter for which the datatype is searched for.</param>
        /// <param name="specTypeIds">Container in which spec are added.</param>
        private static void addSpecTypeIdFromParamId(Document doc, ElementId paramId, ref IList<ForgeTypeId> specTypeIds)
        {
            if (doc == null)
                return;

            ParameterElement paramElem = doc.GetElement(paramId) as ParameterElement;
            if (paramElem == null)
                return;

            InternalDefinition definition = paramElem.GetDefinition();
            if (definition == null)
                return;


            ForgeTypeId specTypeId = definition.GetDataType();
            if (specTypeId.Empty())
                return;

            if (!specTypeIds.Contains(specTypeId))
                specTypeIds.Add(specTypeId);
        }

        /// <summary>
        /// Among the parameters defined by hook formulas at end iEnd, returns the one whose element
        /// name sorts first under string.CompareTo. The result is InvalidElementId when there are
        /// none. For example, names "B" then "A" give the id named "A".
        /// </summary>
        public static ElementId GetParamIdForMeasureingHook(this RebarShape shape, int iEnd)
        {
            if (shape == null)
                return ElementId.InvalidElementId;
            ElementId result = ElementId.InvalidElementId;

            IList<ElementId> paramsAtEnd = BendingDetailInternals.GetParamsDefinedByHookFormulasAtEnd(shape, iEnd);
            string nameParam = "";
            foreach (ElementId id in paramsAtEnd)
            {
                Element elem = shape.Document.GetElement(id);
                // The first id is always taken because result is still invalid. Later ids replace
                // it only when the stored name compares greater than theirs.
                if(result == ElementId.InvalidElementId || nameParam.CompareTo(elem.Name) > 0 )
                {
                    result = id;
                    nameParam = elem.Name;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a preview rotation about rotationCenter, using the view's axes or global X/Y/Z
        /// when no view is given. Multiplanar shapes tilt -26° about the right axis and turn about
        /// the view direction. Other 3D bars tilt +26° about the right axis and turn about the up
        /// axis. Planar bars get the identity.
        /// </summary>
        internal static Transform Get3DShapeRotation(Element reinforcementElement, int subElemIdx, RebarShape rebarShape, XYZ rotationCenter, double rotationAngleInDegrees = 0, View view = null)
        {
            Transform rotation = Transform.Identity;

            if (rebarShape == null)
                return rotation;

            XYZ rightDir = view != null ? view.RightDirection : XYZ.BasisX;
            XYZ upDir = view != null ? view.UpDirection : XYZ.BasisY;
            XYZ viewDirection = view != null ? view.ViewDirection : XYZ.BasisZ;

            double rotationAngle1 = 26;
            // A requested angle of 0 (or almost 0) falls back to 36°, so an exact zero second
            // rotation cannot be requested.
            double rotationAngle2 = MathUtils.AlmostEqual(rotationAngleInDegrees, 0.0) ? 36 : rotationAngleInDegrees;

            if (rebarShape.GetMultiplanarDefinition() != null)
            {
                // Degrees are converted to radians inline: 26/180·π ≈ 0.454 rad.
                Transform rotationAboutRightDir = Transform.CreateRotationAtPoint(rightDir, -rotationAngle1 / 180 * Math.PI, rotationCenter);
                Transform rotationAboutViewDirection = Transform.CreateRotationAtPoint(viewDirection, rotationAngle2 / 180 * Math.PI, rotationCenter);
                // Transform.Multiply composes this·other, so a point is turned about the view
                // direction first and then about the right axis.
                rotation = rotationAboutRightDir.Multiply(rotationAboutViewDirection);
            }
            else if (Is3DBar(reinforcementElement, subElemIdx))
            {
                Transform rotationAboutRightDir = Transform.CreateRotationAtPoint(rightDir, rotationAngle1 / 180 * Math.PI, rotationCenter);
                Transform rotationAboutUpDir = Transform.CreateRotationAtPoint(upDir, rotationAngle2 / 180 * Math.PI, rotationCenter);
                // Same composition as above: the up-axis turn is applied first, then the
                // right-axis tilt.
                rotation = rotationAboutRightDir.Multiply(rotationAboutUpDir);
            }

            return rotation;
        }

        /// <summary>
        /// True for any free-form Rebar whatever its workshop instructions. Non-Rebar elements give
        /// false.
        /// </summary>
        internal static bool isRebarFreeFrom(Element reinfElem)
        {
            Rebar rebar = reinfElem as Rebar;
            if (rebar == null)
                return false;
            return rebar.IsRebarFreeForm();
        }

        /// <summary>
        /// Variant limited to the shapes used by the given subelements. Unlike the document-wide
        /// overload, it does not seed ReinforcementLength and Angle. An empty input returns a
        /// fixed-size empty array, on which Add throws.
        /// </summary>
        internal static IList<ForgeTypeId> getSpecTypeIdsFromRebarShapes(this Document document, IList<ReinfSubelement> reinfSubelements)
        {
            if (reinfSubelements.Count == 0)
                return Array.Empty<ForgeTypeId>();

            IList<ForgeTypeId> specTypeIds = new List<ForgeTypeId>();

            HashSet<ElementId> shapeIdsVisited = new HashSet<ElementId>();
            foreach (ReinfSubelement selSubel in reinfSubelements)
            {
                Element elem = document.GetElement(selSubel.ElementId);
                // A -1 subelement key is resolved to the first existing bar position before the
                // shape id is read.
                int key = getValidSubelementKey(selSubel.SubelementKey, elem);

                ElementId shapeId = ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(elem, key);
                // Each shape id is processed once; for example, three bars sharing one shape walk
                // its constraints a single time.
                if (shapeIdsVisited.Contains(shapeId))
                    continue;
                shapeIdsVisited.Add(shapeId);

                RebarShape shape = document.GetElement(shapeId) as RebarShape;
                if (shape != null)
                {
                    RebarShapeDefinitionBySegments itemShapeDef = shape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
                    if (itemShapeDef != null)
                    {
                        for (int indexSegment = 0; indexSegment < itemShapeDef.NumberOfSegments; indexSegment++)
                        {
                            RebarShapeSegment segment = itemShapeDef.GetSegment(indexSegment);
                            if (segment == null)
                                continue;
                            {
                                IList<RebarShapeConstraint> constraints1 = segment.GetConstraints();
                                addSpecTypeIdFromConstraints(document, constraints1, ref specTypeIds);
                            }
                        }

                        for (int indexVertex = 0; indexVertex < itemShapeDef.NumberOfVertices; indexVertex++)
                        {
                            RebarShapeVertex vertex = itemShapeDef.GetVertex(indexVertex);
                            if (vertex == null)
                                continue;
                            {
                                IList<RebarShapeConstraint> constraints1 = vertex.GetConstraints();
                                addSpecTypeIdFromConstraints(document, constraints1, ref specTypeIds);
                            }
                        }
                    }
                    else
                    {
                        RebarShapeDefinitionByArc arcShapeDef = shape.GetRebarShapeDefinition() as RebarShapeDefinitionByArc;
                        if (arcShapeDef != null)
                        {
                            IList<RebarShapeConstraint> constraints = arcShapeDef.GetConstraints();
                            addSpecTypeIdFromConstraints(document, constraints, ref specTypeIds);
                        }
                    }
                    // The multiplanar depth parameter is checked for both segment-based and
                    // arc-based shapes.
                    RebarShapeMultiplanarDefinition multiplanarDefinition = shape.GetMultiplanarDefinition();
                    if (multiplanarDefinition != null)
                    {
                        addSpecTypeIdFromParamId(document, multiplanarDefinition.DepthParamId, ref specTypeIds);
                    }
                }
            }
            return specTypeIds;
        }
        #endregion
    }
}
