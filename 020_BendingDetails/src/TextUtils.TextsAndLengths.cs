/*
 * Works out where and in which directions a rebar hook's label sits in a bending detail, and
 * builds the length strings shown for each segment of a rebar shape. computeTextString dispatches
 * on a segment's type to a length getter, which finds the shape parameter constraining that hook,
 * segment, arc, fillet or multiplanar depth and passes its id to getParameterValueFormated. That
 * overload reads the parameter from every subelement in m_subElems, and the second overload
 * formats the values with the dimension type's units, collapsing differing values into a varies
 * text or a min...max range. The formatter reads the prefix, suffix and symbol fields that
 * generateSuffixAndPrefixForDimType fills, so those match m_dimType only after that method has
 * run. The hook helpers read m_curves, in which the hook line sits at an end with its bend arc
 * next to it.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

using RUtils = ReinforcementUtilities.ReinfUtilitiesWrapper;


namespace BendingDetails
{
    partial class TextUtils
    {
        /// <summary>
        /// Fills the label position and its base and up directions for the hook at the start or end
        /// of the bar. Step 1 handles a hook line standing perpendicular to the centerlines plane.
        /// Step 2 handles closed stirrups or ties and everything else, and may also mark the hook
        /// entry in allSegments as overlapped and add to its offset.
        /// </summary>
        private void computeTextDirectionsForHook(IList<SegmentInfo> allSegments, bool hookAtStart, bool dimensionsAsText, double segmentLengthDimensionsOffset, out XYZ position, out XYZ baseDir, out XYZ upDir)
        {
            // Step 1 is the only path that assigns position, so in both step 2 branches position
            // stays the zero vector returned here.
            position = new XYZ();
            baseDir = new XYZ();
            upDir = new XYZ();
            // step 1, find out if hook is located in a modified Z plane (perpendicular to Z plane of centerlines of other bars)
            if (!m_show3dBarsAsIsometric && isHookLinePerpendicularToCenterlinesPlane(hookAtStart))
            {
                // Index 2 is the curve after the start hook line (0) and its bend arc (1). For an
                // end hook it is Count - 3: with 7 curves that gives 4, with the arc at 5 and the
                // hook line at 6.
                int fromEnd = hookAtStart ? 2 : m_curves.Count - 3;
                // Take directions from two arcs from hook
                Transform basisRadius = m_curves[fromEnd].ComputeDerivatives(hookAtStart ? 0 : 1, true);

                // BasisX of the normalized derivatives is the curve's tangent. At parameter 0 of
                // the curve after a start hook it points away from the hook, so it is negated. At
                // parameter 1 of the curve before an end hook it already points toward the hook.
                upDir = hookAtStart ? -basisRadius.BasisX.Normalize() : basisRadius.BasisX.Normalize();
                // The cross product with the centerlines plane normal makes the text baseline
                // perpendicular to upDir and lying in that plane.
                baseDir = m_centerlinesPlaneNormal.CrossProduct(upDir).Normalize();
                // The label origin is pushed from the neighbouring curve's end by the bend arc's
                // radius along upDir. The cast assumes the curve next to the hook line is an Arc.
                position = basisRadius.Origin + upDir * ((m_curves[hookAtStart ? 1 : m_curves.Count - 2] as Arc).Radius);

                return;
            }

            // step 2, predefine hook line
            Autodesk.Revit.DB.Curve hookLine = m_curves[hookAtStart ? 0 : m_curves.Count - 1];
            // Only stirrup or tie shapes with an almost closed contour that are not defined by a
            // single arc take this branch. All other shapes fall to the midpoint-based branch
            // below.
            if (m_rebarShape.RebarStyle == RebarStyle.StirrupTie
                && m_almostClosedContour
                && !(m_rebarShape.GetRebarShapeDefinition() is RebarShapeDefinitionByArc))
            {
                // using derivatives of the hook's line direction was chosen for direction calculation
                // because cases when hook is overlapped with normal segment are possible
                // and it is a "problem" to build projection in this situation.
                // only the case of opened shape remains that has its own project on x y plane
                // and also this fact is most interesting
                Transform basisLine = hookLine.ComputeDerivatives(0, true);
                // project line direction on surface (generally for margin case)
                baseDir = MathUtils.projectVectorOnPlane(basisLine.BasisX, m_viewNorm, m_viewCenter);
                // for celing hooks view plane's normal can be used
                upDir = baseDir.CrossProduct(m_viewNorm).Normalize();
                // now correct side switching is still possible (side of plane is found wrong)
                // , find it out...
                // for surface cover it is most likely that swith is needed
                if (MathUtils.AlmostEqual(m_centerlinesPlaneNormal.DotProduct(m_viewNorm), -1.0))
                {
                    // A dot product of about -1 means the view looks at the centerlines plane from
                    // its back side, so the side found from the view normal is mirrored.
                    upDir *= -1.0;
                }
                // just for simple hooks correctness (or, less often, special arcs - last recursion case), do the following:
                // first of all find overlap segment - the first segment that has segment type, search direction depends on what
                // hook's position is considered (start or end)
                int overlapSegment = 0;
                // A start hook searches backward from the last entry and an end hook searches
                // forward from the first. The first entry of plain segment type met in that order
                // is the one the hook may lie on.
                if (hookAtStart)
                {
                    overlapSegment = allSegments.Count - 1;
                    for (; overlapSegment >= 0; overlapSegment--)
                        if (allSegments[overlapSegment].type == SegmentType.segment)
                            break;
                }
                else
                {
                    overlapSegment = 0;
                    for (; overlapSegment < allSegments.Count; overlapSegment++)
                        if (allSegments[overlapSegment].type == SegmentType.segment)
                            break;
                }
                // The overlap test runs only when both the hook and the found segment are straight
                // lines. Arcs skip it, which leaves upDir as computed above.
                Autodesk.Revit.DB.Line hookLineCasted = hookLine as Autodesk.Revit.DB.Line;
                Autodesk.Revit.DB.Line secondLineCasted = allSegments[overlapSegment].curve as Autodesk.Revit.DB.Line;
                if (hookLineCasted != null
                    && secondLineCasted != null)
                {
                    // if direction is overlapping...
                    double projections = hookLineCasted.Direction.DotProduct(secondLineCasted.Direction);
                    // A dot product of about +1 or -1 between unit directions means the hook runs
                    // along the segment in the same or the opposite sense.
                    if (MathUtils.AlmostEqual(projections, 1.0)
                        || MathUtils.AlmostEqual(projections, -1.0))
                    {
                        // The hook's own entry is the first in allSegments for a start hook and
                        // the last for an end hook.
                        allSegments[hookAtStart ? 0 : allSegments.Count - 1].hookOverlappedWithSegment = true;
                        if (dimensionsAsText)
                        {
                            // When dimensions are drawn as text, the hook label goes to the side
                            // opposite the overlapped segment's label.
                            upDir = (allSegments[overlapSegment].upDirection * -1.0).Normalize();
                        }
                        else
                        {
                            // Otherwise the hook label shares the segment's side and is pushed
                            // further out instead.
                            upDir = allSegments[overlapSegment].upDirection.Normalize();
                            // additional offset is needed for exact overlap (when segment dimensions are placed as text)
                            double additionOffset = segmentLengthDimensionsOffset + getTextHeightPlusOffset();
                            // The offset is added with +=, so it accumulates on every call. For
                            // example, a segment offset of 0.5 plus a text height with offset of
                            // 0.3 adds 0.8 each time.
                            allSegments[hookAtStart ? 0 : allSegments.Count - 1].additinalOffset += additionOffset; // global offset for hook
                        }
                    }
                }
            }
            else
            {
                // using derivatives for opened contours is not best decision, 
                // just keep 90 for hooks
                Transform basisLine = hookLine.ComputeDerivatives(0.5, true);
                // The midpoint tangent (parameter 0.5) gives the hook line's direction. It is
                // projected into the view plane, and upDir is taken perpendicular to it within
                // that plane.
                baseDir = MathUtils.projectVectorOnPlane(basisLine.BasisX, m_viewNorm, m_viewCenter);
                upDir = baseDir.CrossProduct(m_viewNorm).Normalize();
                // correct side switching is still possible (side of plane is found wrong)
                // find it out...
                // for simple opened or closed contours it is assumed
                //that the second proxy curve (arc) has a correct direction
                if (hookAtStart)
                {
                    // The bend arc after a start hook (curve 1) is traversed away from the hook,
                    // so a positive projection of upDir on its midpoint tangent means upDir points
                    // the wrong way.
                    Transform basisSecondLine = m_curves[1].ComputeDerivatives(0.5, true);
                    XYZ secondLineBaseDir = MathUtils.projectVectorOnPlane(basisSecondLine.BasisX, m_viewNorm, m_viewCenter);
                    double projections = upDir.DotProduct(secondLineBaseDir);
                    if (MathUtils.isStrictlyGreatherThan(projections, 0.0))   // if direction is overlapping...
                        upDir *= -1; // invert it
                }
                else
                {
                    // The arc before an end hook (curve Count - 2) is traversed toward the hook.
                    // The sign test is therefore the reverse of the start case, and upDir flips on
                    // a negative projection.
                    Transform basisSecondLine = m_curves[m_curves.Count - 2].ComputeDerivatives(0.5, true);
                    XYZ secondLineBaseDir = MathUtils.projectVectorOnPlane(basisSecondLine.BasisX, m_viewNorm, m_viewCenter);
                    // if direction is overlapping computed directions are equal but should be opposite
                    double projections = upDir.DotProduct(secondLineBaseDir);
                    if (MathUtils.isStrictlyLessThan(projections, 0.0))
                        upDir *= -1;
                }
            }
        }
        /// <summary>
        /// Returns true only when the hook is a straight line parallel to the centerlines plane
        /// normal, which means it stands perpendicular to that plane. Any nonzero result from
        /// IsParallelApproxTo counts as parallel, and a hook that is not a Line returns false.
        /// </summary>
        private bool isHookLinePerpendicularToCenterlinesPlane(bool hookAtStart)
        {
            // hook can have 2 forms: simple - line and recursive - arc
            Autodesk.Revit.DB.Line firstSegment = m_curves[hookAtStart ? 0 : m_curves.Count - 1] as Autodesk.Revit.DB.Line;

            if (firstSegment == null)
                return false;

            if (MathUtils.IsParallelApproxTo(firstSegment.Direction.Normalize(), m_centerlinesPlaneNormal) != 0)
                return true;
            return false;
        }
        /// <summary>
        /// Checks the bend arc next to the hook line (index 1 or Count - 2). If that arc's normal
        /// is parallel to the centerlines plane normal, the arc lies in that plane. A curve that is
        /// not an Arc returns false.
        /// </summary>
        private bool isHookInCenterlinesPlane(bool hookAtStart)
        {
            //hook can have 2 forms: simple - line and recursive - arc
            Arc firstSegment = m_curves[hookAtStart ? 1 : m_curves.Count - 2] as Arc;

            if (firstSegment == null)
                return false;

            if (MathUtils.IsParallelApproxTo(firstSegment.Normal.Normalize(), m_centerlinesPlaneNormal) != 0)
                return true;
            return false;
        }
        /// <summary>
        /// Writes the main and alternate strings into the segment passed by reference. A segment
        /// type not listed in the switch keeps whatever content it already had.
        /// </summary>
        private void computeTextString(ref SegmentInfo segment)
        {
            // dispatch segment type and act correspondingly
            switch (segment.type)
            {
                case SegmentType.hookAtStart:
                    {
                        // End 0 selects the start hook's measuring parameter and end 1 the end
                        // hook's.
                        getHookLength(0, out segment.content, out segment.alternateContent);
                        break;
                    }
                case SegmentType.hookAtEnd:
                    {
                        getHookLength(1, out segment.content, out segment.alternateContent);
                        break;
                    }
                // Plain and other-plane segments both read their SegmentLength constraint by
                // segment number.
                case SegmentType.segment:
                case SegmentType.segmentOtherMultiplanar:
                    {
                        getSegmentLength(segment.segmentNumber, out segment.content, out segment.alternateContent);
                        break;
                    }
                // Fake segments show the arc length of their 180-degree bend. curveIdx is passed
                // along as well.
                case SegmentType.fakeSegment:
                case SegmentType.fakeSegmentOtherMultiplanar:
                    {
                        getFakeSegmentLength(segment.segmentNumber, segment.curveIdx, out segment.content, out segment.alternateContent);
                        break;
                    }
                // All three connector kinds display the multiplanar depth parameter.
                case SegmentType.multiplanarConnector:
                case SegmentType.multiplanarStart:
                case SegmentType.multiplanarEnd:
                    {
                        getSegmentLengthForMultiplanarConnector(out segment.content, out segment.alternateContent);
                        break;
                    }
                // Arcs, including the lapped circle overlap, read the ArcLength constraint of the
                // arc-based shape definition.
                case SegmentType.arc:
                case SegmentType.arcOtherMultiplanar:
                case SegmentType.lappedCircleOverlap:
                    {
                        getArcLength(out segment.content, out segment.alternateContent);
                        break;
                    }
                // Custom fillets read the ArcLength constraint stored on the vertex with the same
                // number.
                case SegmentType.customFillet:
                case SegmentType.customFilletOtherMultiplanar:
                    {
                        getCustomFilletLength(segment.segmentNumber, segment.curveIdx, out segment.content, out segment.alternateContent);
                        break;
                    }
            }
        }
        //Checks if the segment is a fake segment.
        //Real segments are equal or greater than 0.
        //Fake segments have negative segment numbers: 0 is 1st segment, -1 means 2nd, -2 is 3rd etc.
        private bool isFakeSegment(int segmentNumber)
        {
            // A shape defined by one arc has no segment list, so none of its numbers is fake.
            if (m_rebarShape.GetRebarShapeDefinition() is RebarShapeDefinitionByArc)
            {
                return false;
            }
            SegmentType multiplanarType;
            // Numbers that map to multiplanar connectors are not shape segments, so they are ruled
            // out before def.GetSegment is used.
            if (isMultiplanarConnectorSegment(segmentNumber, out multiplanarType))
            {
                return false;
            }

            // A number at or past NumberOfSegments is out of range for the segment list and counts
            // as not fake.
            RebarShapeDefinitionBySegments def = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
            if (def == null || segmentNumber >= def.NumberOfSegments)
            {
                return false;
            }
            RebarShapeSegment segment = def.GetSegment(segmentNumber);
            if (segment == null)
            {
                return false;
            }

            IList<RebarShapeConstraint> constraints = segment.GetConstraints();
            foreach (RebarShapeConstraint c in constraints)
            {
                // Any one of the three 180-degree bend constraint kinds on the segment makes it
                // fake.
                if ((c as RebarShapeConstraint180DegreeBendArcLength) != null || (c as RebarShapeConstraint180DegreeBendRadius) != null || (c as RebarShapeConstraint180DegreeDefaultBend) != null)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Maps a segment number past either end of the shape to a multiplanar connector kind.
        /// Number -1 is the start connector. For a segment definition with n segments, number n is
        /// the end connector or the duplicate-plane connector. For an arc definition, number 1
        /// plays that role.
        /// </summary>
        private bool isMultiplanarConnectorSegment(int segmentNumber, out SegmentType multiplanarType)
        {
            multiplanarType = SegmentType.segment;
            RebarShapeMultiplanarDefinition multiplanarDef = m_rebarShape.GetMultiplanarDefinition();
            if (multiplanarDef == null)
            {
                return false;
            }

            //Connection segment at start
            if (segmentNumber == -1 && multiplanarDef.IsStartConnectorPresent && !multiplanarDef.IsDuplicateShapePresent)
            {
                // A start connector counts only when there is no duplicate shape. With a
                // duplicate, only number n (or 1) is reported, as the connector.
                multiplanarType = SegmentType.multiplanarStart;
                return true;
            }

            // Stays 1 when the definition is not by segments. In that case the else branch uses
            // the literal 1 instead.
            int numberOfSegments = 1;
            RebarShapeDefinitionBySegments def = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
            if (def != null)
            {
                numberOfSegments = def.NumberOfSegments;
                // Example: a 4-segment shape with an end connector and no duplicate reports number
                // 4 as multiplanarEnd.
                if (segmentNumber == numberOfSegments && multiplanarDef.IsEndConnectorPresent && !multiplanarDef.IsDuplicateShapePresent)
                {
                    multiplanarType = SegmentType.multiplanarEnd;
                    return true;
                }
                else if (segmentNumber == def.NumberOfSegments && multiplanarDef.IsDuplicateShapePresent)
                {
                    // With a duplicate shape the same number 4 becomes multiplanarConnector
                    // instead, whatever the connector flags say.
                    multiplanarType = SegmentType.multiplanarConnector;
                    return true;
                }
                return false;
            }
            else //numberOfSegments = 0 when arc is used
            {
                // The arc definition's single arc is number 0, so the slot after it is 1. The
                // duplicate-shape check comes first, as in the segment case.
                if (segmentNumber == 1 && multiplanarDef.IsDuplicateShapePresent)
                {
                    multiplanarType = SegmentType.multiplanarConnector;
                    return true;
                }
                else if (segmentNumber == 1 && multiplanarDef.IsEndConnectorPresent && !multiplanarDef.IsDuplicateShapePresent)
                {
                    multiplanarType = SegmentType.multiplanarEnd;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True only for a start connector with no duplicate shape, the same condition under which
        /// isMultiplanarConnectorSegment reports multiplanarStart for number -1.
        /// </summary>
        private bool hasMultiplanarConnectorAtStartWithoutDuplicatePlane()
        {
            RebarShapeMultiplanarDefinition multiplanarDef = m_rebarShape.GetMultiplanarDefinition();
            if (multiplanarDef == null)
            {
                return false;
            }

            return (multiplanarDef.IsStartConnectorPresent && !multiplanarDef.IsDuplicateShapePresent);
        }
        public static string getVariesText(ScheduleField scheduleField)
        {
            // A null field yields the empty string.
            string variesText = "";
            if (scheduleField == null)
            {
                return variesText;
            }

            // Reads the document's multiple-values indication setting, using its custom value when
            // Custom is set.
            MultipleValuesIndicationSettings settings = MultipleValuesIndicationSettings.GetMultipleValuesIndicationSettings(scheduleField.Schedule.Document);
            if (settings != null)
            {
                if (settings.Custom)
                {
                    variesText = settings.CustomValue;
                }
                else
                {
                    variesText = settings.Value;
                }
            }

            // The field's own display type decides the returned text. It is either the field's
            // custom text or its MultipleValuesText.
            if (scheduleField.MultipleValuesDisplayType == ScheduleFieldMultipleValuesDisplayType.CustomText)
            {
                variesText = scheduleField.MultipleValuesCustomText;
            }
            else
            {
                variesText = scheduleField.MultipleValuesText;
            }
            return variesText;
        }
        /// <summary>
        /// Both strings stay empty when the measuring parameter id is invalid, because the
        /// formatter returns early on InvalidElementId.
        /// </summary>
        private void getHookLength(int end, out string strContent, out string strAlternateContent)
        {
            strContent = "";
            strAlternateContent = "";
            ElementId endId = RebarUtils.GetParamIdForMeasureingHook(m_rebarShape, end);
            getParameterValueFormated(out strContent, out strAlternateContent, endId);
        }
        /// <summary>
        /// Shows the shape parameter that drives this segment's length.
        /// </summary>
        private void getSegmentLength(int segmentNumber, out string strContent, out string strAlternateContent)
        {
            strContent = "";
            strAlternateContent = "";
            // A non-segment definition or an out-of-range number leaves both strings empty.
            RebarShapeDefinitionBySegments def = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
            if (def == null || segmentNumber >= def.NumberOfSegments)
            {
                return;
            }
            if (isMultiplanarDuplicateWithConnectorAtStart())
            {
                // When isMultiplanarDuplicateWithConnectorAtStart holds, the number is mirrored.
                // With 5 segments, 0 maps to 4, 1 to 3 and 2 stays 2.
                segmentNumber = def.NumberOfSegments - segmentNumber - 1;
            }
            RebarShapeSegment segment = def.GetSegment(segmentNumber);
            if (segment == null)
            {
                return;
            }
            IList<RebarShapeConstraint> constraints = segment.GetConstraints();

            // process
            foreach (RebarShapeConstraint c in constraints)
            {
                // The first SegmentLength constraint found is used. A segment without one keeps
                // empty strings.
                RebarShapeConstraintSegmentLength cSl = c as RebarShapeConstraintSegmentLength;
                if (cSl != null)
                {
                    ElementId pid = cSl.GetParamId();
                    getParameterValueFormated(out strContent, out strAlternateContent, pid);
                    break; // assume only a single SegmentLength parameter per segment
                }
            }
        }
        //Get the overall length of a fake segment. 
        private void getFakeSegmentLength(int segmentNumber, int curveIdx, out string strContent, out string strAlternateContent)
        {
            // Same lookup as getSegmentLength, but it takes the first 180-degree bend arc length
            // constraint instead of the segment length.
            strContent = "";
            strAlternateContent = "";
            RebarShapeDefinitionBySegments def = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
            if (def == null || segmentNumber >= def.NumberOfSegments)
            {
                return;
            }
            if (isMultiplanarDuplicateWithConnectorAtStart())
            {
                segmentNumber = def.NumberOfSegments - segmentNumber - 1;
            }
            RebarShapeSegment segment = def.GetSegment(segmentNumber);
            if (segment == null)
            {
                return;
            }
            IList<RebarShapeConstraint> constraints = segment.GetConstraints();

            // process
            foreach (RebarShapeConstraint c in constraints)
            {
                RebarShapeConstraint180DegreeBendArcLength cSl = c as RebarShapeConstraint180DegreeBendArcLength;
                if (cSl != null)
                {
                    ElementId pid = cSl.GetParamId();
                    getParameterValueFormated(out strContent, out strAlternateContent, pid);
                    break; // assume only a single SegmentLength parameter per segment
                }
            }
        }
        // Get the overall length of a fake segment, without assuming the fake segment is a 180 Degree Bend.
        private void getFakeSegmentOverallLength(int segmentNumber, int curveIdx, out string strContent, out string strAlternateContent, out bool hasArcLengthContraint)
        {
            // Unlike the other getters this loop does not break. The text comes from the last
            // SegmentLength constraint found, and the flag becomes true if any 180-degree bend arc
            // length constraint is present.
            strContent = "";
            strAlternateContent = "";
            hasArcLengthContraint = false;
            RebarShapeDefinitionBySegments def = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
            if (def == null || segmentNumber >= def.NumberOfSegments)
            {
                return;
            }
            if (isMultiplanarDuplicateWithConnectorAtStart())
            {
                segmentNumber = def.NumberOfSegments - segmentNumber - 1;
            }
            RebarShapeSegment segment = def.GetSegment(segmentNumber);
            if (segment == null)
            {
                return;
            }
            IList<RebarShapeConstraint> constraints = segment.GetConstraints();

            // process
            foreach (RebarShapeConstraint c in constraints)
            {
                RebarShapeConstraintSegmentLength cSl = c as RebarShapeConstraintSegmentLength;
                if (cSl != null)
                {
                    ElementId pid = cSl.GetParamId();
                    getParameterValueFormated(out strContent, out strAlternateContent, pid);
                }

                RebarShapeConstraint180DegreeBendArcLength cArcLengtSl = c as RebarShapeConstraint180DegreeBendArcLength;
                if (cArcLengtSl != null)
                {
                    hasArcLengthContraint = true;
                }
            }
        }
        /// <summary>
        /// Connector text is the multiplanar depth parameter's value.
        /// </summary>
        private void getSegmentLengthForMultiplanarConnector(out string strContent, out string strAlternateContent)
        {
            strContent = "";
            strAlternateContent = "";
            // With no subelements or no shape there is nothing to read a value from, so the
            // strings stay empty.
            if (m_subElems.Count == 0 || m_rebarShape == null)
            {
                return;
            }
            RebarShapeMultiplanarDefinition multiplanarDef = m_rebarShape.GetMultiplanarDefinition();
            if (multiplanarDef == null)
            {
                return;
            }
            ElementId depthParamId = multiplanarDef.DepthParamId;

            getParameterValueFormated(out strContent, out strAlternateContent, depthParamId);
        }
        private void getArcLength(out string strContent, out string strAlternateContent)
        {
            strContent = "";
            strAlternateContent = "";
            // The cast assumes an arc-based definition. This is reached for arc segment types
            // only.
            RebarShapeDefinitionByArc def = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionByArc;
            IList<RebarShapeConstraint> constraints = def.GetConstraints();

            // process
            foreach (RebarShapeConstraint c in constraints)
            {
                // No break here, so if several ArcLength constraints exist, the last one's
                // formatting is kept.
                RebarShapeConstraintArcLength cAl = c as RebarShapeConstraintArcLength;
                if (cAl != null)
                {
                    ElementId pid = cAl.GetParamId();
                    getParameterValueFormated(out strContent, out strAlternateContent, pid);
                }
            }
        }
        /// <summary>
        /// A custom fillet's length comes from the vertex whose index equals the segment number,
        /// after the same range check and mirroring as segments.
        /// </summary>
        private void getCustomFilletLength(int segmentNumber, int curveIdx, out string strContent, out string strAlternateContent)
        {
            strContent = "";
            strAlternateContent = "";
            RebarShapeDefinitionBySegments def = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
            if (def == null || segmentNumber >= def.NumberOfSegments)
            {
                return;
            }
            if (isMultiplanarDuplicateWithConnectorAtStart())
            {
                segmentNumber = def.NumberOfSegments - segmentNumber - 1;
            }
            // The vertex is read at the possibly mirrored number, so it follows the same ordering
            // as the segment getters.
            RebarShapeVertex vertex = def.GetVertex(segmentNumber);
            if (vertex == null)
            {
                return;
            }
            IList<RebarShapeConstraint> constraints = vertex.GetConstraints();

            // process
            foreach (RebarShapeConstraint c in constraints)
            {
                // The first ArcLength constraint on the vertex is used.
                RebarShapeConstraintArcLength cAl = c as RebarShapeConstraintArcLength;
                if (cAl != null)
                {
                    ElementId pid = cAl.GetParamId();
                    getParameterValueFormated(out strContent, out strAlternateContent, pid);
                    break; // assume only a single ArcLength parameter per custom fillet
                }
            }
        }
        /// <summary>
        /// Builds a single arc on the first arc's circle, running from the first arc's start to the
        /// last arc's end, with hook allowances added to both arcs first. Returns null if Revit
        /// rejects either arc it creates.
        /// </summary>
        private Autodesk.Revit.DB.Curve getLappedCircleOverlapCurve(Autodesk.Revit.DB.Arc firstArc, Autodesk.Revit.DB.Arc lastArc, bool hasHookAtStart, bool hasHookAtEnd)
        {
            // step 1, modify arc lengths, add half hooks
            firstArc = extendArcToTakeHooksIntoAccount(firstArc, hasHookAtStart, false);
            // Only the start side of the first arc and the end side of the last arc are extended,
            // since those are the free ends.
            lastArc = extendArcToTakeHooksIntoAccount(lastArc, false, hasHookAtEnd);

            // extend arcs to make it possible for project lines to arcs
            // step 2, prepare projection points
            XYZ startProjectionPointFirstSegment = firstArc.GetEndPoint(0);
            // These two points bound the overlap. The start comes from the first arc and the end
            // from the last arc.
            XYZ endProjectionPointLastSegment = lastArc.GetEndPoint(1);

            // step 3, project points to arcs
            // do projection for both arcs (for start and end connections)
            // directions of projections (necessary tangent line to detain projection) are
            // built of distances between concetric segments
            // ++ first arc
            XYZ firstDir = (startProjectionPointFirstSegment - firstArc.Center).Normalize();
            // projection line is computed along circumference of the arc
            XYZ firstProjectionLineDir = firstArc.Normal.CrossProduct(firstDir.Normalize());
            // The reference is a full circle whose X axis points at the start point, so the start
            // projects to about parameter 0. Its Y axis is the tangent, normal × radial direction.
            Arc firstProjectionArc = null;

            try
            {
                // A full circle from 0 to 2π lets any point be projected without falling outside
                // the arc's range.
                firstProjectionArc = Arc.Create(firstArc.Center, firstArc.Radius, 0, 2 * Math.PI, firstDir, firstProjectionLineDir);
            }
            catch (Autodesk.Revit.Exceptions.ArgumentsInconsistentException)
            {
                return null;
            }

            // get unlimited parameters of the projection point (to make it possible to continue projecting and find out
            // the difference between unlimited parameters of the points on projection line in radians)
            double funlimPlus = firstProjectionArc.Project(startProjectionPointFirstSegment).Parameter;
            // perform the same transformations for the second arc
            double flimPlus = firstProjectionArc.Project(endProjectionPointLastSegment).Parameter;

            // A negative difference means the end wraps past 2π and is rewrapped. Example: start
            // 5.5 and end 0.5 give -5.0, which becomes 2π - 5.5 + 0.5 ≈ 1.28 radians.
            double parRangePlus = flimPlus - funlimPlus;
            // The wrapped range is the angle going from the start forward past 2π to the end.
            if (parRangePlus < 0)
                parRangePlus = 2 * Math.PI - funlimPlus + flimPlus;

            // prevent too short arcs
            // shortest arcs with wrong normal direction are considered
            // to be ok
            if (MathUtils.isLessOrAlmostEqualThan(firstArc.Radius * parRangePlus, m_doc.Application.ShortCurveTolerance))
            {
                // Arc length is radius × angle. If it is at or below Revit's short curve
                // tolerance, the angle is reset so the length becomes 1.1 × tolerance. For
                // example, a tolerance of 0.01 with radius 2 gives 0.0055 radians.
                double radCorrespondingToMinLength = m_doc.Application.ShortCurveTolerance * 1.1;
                parRangePlus = radCorrespondingToMinLength / firstArc.Radius;
            }

            Autodesk.Revit.DB.Arc normalLappedSegment = null;
            try
            {
                // The result keeps the reference circle's axes, so it starts at the first arc's
                // start point and sweeps parRangePlus radians.
                normalLappedSegment = Arc.Create(firstArc.Center, firstArc.Radius, 0, parRangePlus, firstDir, firstProjectionLineDir);
                return normalLappedSegment;
            }
            catch (Autodesk.Revit.Exceptions.ArgumentsInconsistentException)
            {
                return null;
            }
        }
        /// <summary>
        /// Formats one shape parameter across all selected subelements. Optional flags double or
        /// halve each value and request radius or diameter symbols.
        /// </summary>
        private void getParameterValueFormated(out string strContent, out string strAlternateContent, ElementId paramId
            , bool bDoubleTheValue = false, bool bHalfTheValue = false             // dims
            , bool bUseRaidalSym = false, bool bUseDiamSym = false)                // symstrings
        {
            // prepare variables
            strContent = "";
            strAlternateContent = "";
            // Without a valid id, document or dimension type, both strings stay empty.
            if (paramId == ElementId.InvalidElementId || m_doc == null || m_dimType == null)
                return;

            // In parameter-name mode the label is the parameter element's name wrapped in the
            // prefix and suffix, with no alternate text.
            if (m_showParametersName)
            {
                // get element
                Element pEl = m_doc.GetElement(paramId);
                strContent = pEl != null ? (m_prefix + pEl.Name + m_suffix) : "";
                return;
            }

            // this lambda function return double parameter for subelement
            Func<ReinfSubelement, double> getDoubleParameterForSubElem = new Func<ReinfSubelement, double>((subElem) =>
            {
                // get element
                Element pEl = m_doc.GetElement(subElem.ElementId);
                // A missing subelement element contributes 0.0 rather than being skipped, so it
                // can still make the values differ.
                if (pEl == null)
                    return 0.0;

                // The subelement key is passed through RebarUtils.getValidSubelementKey before the
                // per-index value is read.
                DoubleParameterValue val =
                    RUtils.GetParameterValueAtIndex(pEl, RebarUtils.getValidSubelementKey(subElem.SubelementKey, pEl), paramId)
                                                                        as DoubleParameterValue;

                // extract double value
                double paramValue = val.Value;

                // Doubling takes precedence. If both flags are set, the value is only doubled.
                if (bDoubleTheValue)
                    paramValue *= 2.0;
                else if (bHalfTheValue)
                    paramValue /= 2.0;
                return paramValue;
            });

            // build parameter's value array
            IList<double> paramValues = new List<double>();
            // One value is read per subelement, in m_subElems order. Format options come from the
            // first subelement's element, so all values share them.
            for (int idx = 0; idx < m_subElems.Count; idx++)
            {
                paramValues.Add(getDoubleParameterForSubElem(m_subElems[idx]));
            }

            // get element
            Element pTypeEl = m_doc.GetElement(m_subElems[0].ElementId);
            // retrieve parameter formatting
            FormatOptions pFormatOpt = pTypeEl.GetParameterFormatOptions(paramId);
            // compute
            getParameterValueFormated(out strContent, out strAlternateContent, paramValues, pFormatOpt, bUseRaidalSym, bUseDiamSym);
        }
        /** @brief Get strign representation of double parameter according to revit settings
        *   @params[out] strContent, main string
        *   @params[out] strAlternateContent, secondary string
        *   @params[in] paramValues, array of the param value (if length == 0 two strings are empty)
        *   @params[in] paramFormatOptions, param format option (may be null)
        *   @bUseRaidalSym, true - use radial symbol
        *   @bUseDiamSym, true - use diameter symbol
        */
        private void getParameterValueFormated(out string strContent, out string strAlternateContent, IList<double> paramValues, FormatOptions paramFormatOptions,
            bool bUseRaidalSym = false, bool bUseDiamSym = false)
        {
            // prepare variables
            string strAlternatePrim = "";
            // With no values both strings stay empty. Otherwise the primary text uses the
            // dimension type's unit options and the alternate text its alternate options.
            strContent = "";
            strAlternateContent = "";
            if (paramValues.Count == 0)
                return;

            // retrieve dimension type settings
            FormatOptions formatOptions = m_dimType.GetUnitsFormatOptions();
            // The dimension type's options apply unless they are missing or set to UseDefault. In
            // that case the parameter's own options are used when given.
            if (formatOptions == null || formatOptions.UseDefault)
            {
                // if parameter has formatting - use it
                if (paramFormatOptions != null)
                {
                    formatOptions = paramFormatOptions;
                }
            }

            FormatOptions formatOptionsAlternate = null;
            // Alternate options are resolved the same way, but only when the type shows alternate
            // units. Otherwise they remain null and alternate strings come out empty.
            bool bAlternateIsUsed = m_dimType.AlternateUnits != AlternateUnits.None;
            if (bAlternateIsUsed)
            {
                // retrieve dimension type settings
                formatOptionsAlternate = m_dimType.GetAlternateUnitsFormatOptions();
                if (formatOptionsAlternate == null || formatOptionsAlternate.UseDefault)
                {
                    if (paramFormatOptions != null)
                    {
                        formatOptionsAlternate = paramFormatOptions;
                    }
                }
            }

            // check if the dimension type has feature to wrap suffix and prefix to with spaces or without
            bool supressSpaces = m_dimType.GetParameter(ParameterTypeId.DimStyleSuppressSpaces).AsInteger() == 1;

            // Each value is formatted as reinforcement length in the document units. Symbols go on
            // primary text only: location 1 places the symbol before the value, any other nonzero
            // location after it, and location 0 adds none.
            Func<double, FormatOptions, bool, string> getStrLambdaFunc =
                new Func<double, FormatOptions, bool, string>((dValue, formatOptionsLocal, forAlternate) =>
                {
                    // Null options give an empty string. This is what blanks the alternate text
                    // when alternate units are off.
                    if (formatOptionsLocal == null)
                        return "";
                    var formatValueOptions = new FormatValueOptions();
                    formatValueOptions.SetFormatOptions(formatOptionsLocal);
                    string str = UnitFormatUtils.Format(m_doc.GetUnits(), SpecTypeId.ReinforcementLength, dValue, false, formatValueOptions);

                    // The single & still evaluates both operands but gives the same result as &&
                    // here.
                    if (!forAlternate & bUseRaidalSym && m_symbolRadiusLocation != 0 && m_symbolRadius != "")
                    {
                        if (supressSpaces)
                            str = (m_symbolRadiusLocation == 1) ? (m_symbolRadius + str) : (str + m_symbolRadius);
                        else
                            str = (m_symbolRadiusLocation == 1) ? (m_symbolRadius + " " + str) : (str + " " + m_symbolRadius);
                    }
                    if (!forAlternate & bUseDiamSym && m_symbolDiameterLocation != 0 && m_symbolDiameter != "")
                    {
                        if (supressSpaces)
                            str = (m_symbolDiameterLocation == 1) ? (m_symbolDiameter + str) : (str + m_symbolDiameter);
                        else
                            str = (m_symbolDiameterLocation == 1) ? (m_symbolDiameter + " " + str) : (str + " " + m_symbolDiameter);
                    }
                    return str;
                });

            // The first value seeds both strings. The remaining values are compared to it after
            // formatting.
            strContent = getStrLambdaFunc(paramValues[0], formatOptions, false);
            strAlternatePrim = getStrLambdaFunc(paramValues[0], formatOptionsAlternate, true);

            // The comparison is on formatted text, so values that round to the same text count as
            // equal. For example, 1000.2 and 1000.4 shown as whole units both give "1000".
            for (int i = 1; i < paramValues.Count; i++)
            {
                string str = getStrLambdaFunc(paramValues[i], formatOptions, false);
                if (strContent != str)
                {
                    // Without min/max display the method returns the varies text at once, with no
                    // prefix or suffix. The alternate string gets the varies text only when
                    // alternate options exist.
                    if (!m_showMinimumMaximum)
                    {
                        strContent = m_variesText;
                        if (formatOptionsAlternate != null)
                        {
                            strAlternateContent = m_variesText;
                        }
                        return;
                    }
                    else
                    {
                        // Min and max come from the raw values, not the formatted strings, and the
                        // loop stops after the first difference.
                        double minValue = paramValues.Min();
                        double maxValue = paramValues.Max();
                        string strToPlaceBetweenMinAndMax = null;
                        if (supressSpaces)
                            strToPlaceBetweenMinAndMax = "...";
                        else
                            strToPlaceBetweenMinAndMax = " ... ";
                        // Example: values 1000, 1200 and 1100 give "1000 ... 1200", or
                        // "1000...1200" when spaces are suppressed.
                        strContent = getStrLambdaFunc(minValue, formatOptions, false) + strToPlaceBetweenMinAndMax + getStrLambdaFunc(maxValue, formatOptions, false);
                        if (formatOptionsAlternate != null)
                        {
                            strAlternatePrim = getStrLambdaFunc(minValue, formatOptionsAlternate, true) + strToPlaceBetweenMinAndMax + getStrLambdaFunc(maxValue, formatOptionsAlternate, true);
                        }
                        break;
                    }
                }
            }

            // Now include the prefix and suffix
            strContent = m_prefix + strContent + m_suffix;

            // Right placement appends the alternate text to the main string. Below placement
            // returns it separately in strAlternateContent.
            if (m_dimType.AlternateUnits == AlternateUnits.Right)
            {
                if (supressSpaces)
                    strContent += m_prefixAlternate + strAlternatePrim + m_suffixAlternate;
                else
                    strContent += " " + m_prefixAlternate + strAlternatePrim + m_suffixAlternate;
            }
            // Prefix and suffix are added here only on the formatted path, not on the varies-text
            // early return.
            if (m_dimType.AlternateUnits == AlternateUnits.Below)
            {
                strAlternateContent = m_prefixAlternate + strAlternatePrim + m_suffixAlternate;
            }
        }
        /// <summary>
        /// Resets and fills the prefix, suffix, alternate prefix and suffix, and the radius and
        /// diameter symbol fields that the formatter reads.
        /// </summary>
        private void generateSuffixAndPrefixForDimType()
        {
            // empty strings - no dim type (default stuff)
            m_prefix = "";
            // With no dimension type all four stay empty, and the symbol fields are not touched.
            m_suffix = "";
            m_prefixAlternate = "";
            m_suffixAlternate = "";
            if (m_dimType == null)
                return;

            // retrieve dimension type settings
            m_prefix = m_dimType.Prefix;
            // Prefix and suffix come from the dimension type's settings.
            m_suffix = m_dimType.Suffix;

            // check if the dimension type has feature to wrap suffix and prefix to with spaces or without
            bool supressSpaces = m_dimType.GetParameter(ParameterTypeId.DimStyleSuppressSpaces).AsInteger() == 1;
            // When spaces are not suppressed a separating space is added on the inner side. For
            // example, prefix "L=" becomes "L= ". Empty strings get no space.
            if (!supressSpaces)
            {
                if (m_prefix != "")
                {
                    m_prefix += " ";
                }
                if (m_suffix != "")
                {
                    m_suffix = " " + m_suffix;
                }
            }
            // Alternate prefix and suffix are filled only when alternate units are on and
            // parameter names are not being shown, and they get the same spacing rule.
            if (!m_showParametersName && m_dimType.AlternateUnits != AlternateUnits.None)
            {
                m_prefixAlternate = m_dimType.AlternateUnitsPrefix;
                m_suffixAlternate = m_dimType.AlternateUnitsSuffix;

                if (!supressSpaces)
                {
                    if (m_prefixAlternate != "")
                    {
                        m_prefixAlternate += " ";
                    }
                    if (m_suffixAlternate != "")
                    {
                        m_suffixAlternate = " " + m_suffixAlternate;
                    }
                }
            }

            // retrieve dimension type symbols
            Parameter pDiameterSymbolLocation = m_dimType.GetParameter(ParameterTypeId.DiameterSymbolLocation);
            // A missing location parameter counts as 0, which the formatter treats as no symbol.
            m_symbolDiameterLocation = pDiameterSymbolLocation == null ? 0 : pDiameterSymbolLocation.AsInteger(); // 0 - Above, 1 - Before, 2 - After

            Parameter pDiameterSymbol = m_dimType.GetParameter(ParameterTypeId.DiameterSymbolText);
            m_symbolDiameter = pDiameterSymbol == null ? "" : pDiameterSymbol.AsString();

            // retrieve dimension type symbols
            Parameter pRadSymLocation = m_dimType.GetParameter(ParameterTypeId.RadiusSymbolLocation);
            // The radius symbol location uses the same 0/1/2 meaning as the diameter one, and a
            // missing parameter also gives 0.
            m_symbolRadiusLocation = pRadSymLocation == null ? 0 : pRadSymLocation.AsInteger(); // 0 - Above, 1 - Before, 2 - After

            Parameter pRadSym = m_dimType.GetParameter(ParameterTypeId.RadiusSymbolText);
            m_symbolRadius = pRadSym == null ? "" : pRadSym.AsString();
        }
    }
}
