/*
 * Turns the curves of a reinforcement bar shape into an ordered list of SegmentInfo entries, then
 * draws the annotations for one entry at a time: length text, dimensions along straight and arc
 * segments, and extra orthogonal, chord, arc height and overall dimensions. computeAllSegments has
 * to run first, because computeOneSegmentDimension reads neighbouring entries by list index, type
 * and segment number to choose the kind of dimension and to derive key numbers. Both depend on
 * instance state filled elsewhere in the class, such as m_curves, m_rebarShape, m_barDiameter, the
 * hook ids and the document. Generated graphics are appended to the caller's allGraphics list, and
 * text and placement are written back into the segment list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ReinforcementUtilities;
using ReinfSubelement = BendingDetails.ReinfSubelement;
using RebarUtils = BendingDetails.RebarUtils;
using Autodesk.Revit.DB.Mechanical;

namespace BendingDetails
{
    /// <summary>
    /// Utilities to create annotations near reinforcement bars
    /// </summary>
    internal partial class TextUtils
    {
        #region Main methods
        /// <summary>
        /// Walks m_curves in order and classifies each curve. When hooks exist, the first and last
        /// curves are hooks; otherwise odd indices are fillets and even indices are bar segments.
        /// Each segment's number is counted from the previous real entry, looking one entry further
        /// back past a fillet. Plain fillet entries are kept only when computeFillets is true,
        /// apart from the bends next to hooks of lapped circle bars. For spiral and lapped circle
        /// bars the loop yields only hook and hook-bend entries, and a lapped circle then gets one
        /// overlap entry.
        /// </summary>
        private IList<SegmentInfo> computeAllSegments(Element reinforcementElement, int subelemKey, bool computeFillets = false)
        {
            // The shape tests are read once: the arc flag chooses between arc and segment entry
            // types, while spiral and lapped circle shapes never enter the segment numbering
            // branch.
            bool rebarIsSpiral = RebarUtils.isSpiralBar(m_rebarShape);
            bool rebarIsArc = RebarUtils.isArcBar(m_rebarShape);
            bool rebarIsCircleWithHooksOverlapping = RebarUtils.isLappedCircleBar(m_rebarShape);

            IList<SegmentInfo> allSegments = new List<SegmentInfo>();

            // A hook id other than InvalidElementId at end index 0 or 1 marks a start or end hook.
            // These flags decide whether curve 0 and the last curve are treated as hooks, and
            // where the overlap entry goes.
            bool hasStartHook = ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinforcementElement, subelemKey, 0)
                != ElementId.InvalidElementId;
            bool hasEndHook = ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinforcementElement, subelemKey, 1)
                != ElementId.InvalidElementId;

            // A free-form bar kept straight becomes one straight entry on curve 0. Clearing both
            // hook flags makes all later hook-dependent code, including the overlap indices, treat
            // the bar as hookless.
            if (RebarUtils.isRebarFreeFromKeepStraight(reinforcementElement))
            {
                hasStartHook = false;
                hasEndHook = false;
                SegmentInfo seg = new SegmentInfo();
                seg.segmentNumber = 0;  // doesn't matter
                seg.curveIdx = 0;
                seg.type = SegmentType.segment;
                seg.curve = m_curves[0];
                allSegments.Add(seg);
            }
            else
            { 
                for (int ii = 0; ii < m_curves.Count; ii++)
                {
                    SegmentInfo segment = new SegmentInfo();
                    if (hasStartHook && ii == 0)
                    {
                        // Hook entries carry the fixed numbers -3 and -4, and fillets carry -10.
                        // The counting below does not read these values, because the first counted
                        // entry sits right after the start hook and gets its number without
                        // looking back.
                        segment.segmentNumber = -3;
                        segment.curveIdx = 0;
                        segment.type = SegmentType.hookAtStart;
                        segment.curve = m_curves[0];
                        allSegments.Add(segment);

                        // For a lapped circle, the curve right after the start hook is added at
                        // once as a fillet entry, because the general branch below skips lapped
                        // circle curves.
                        if (rebarIsCircleWithHooksOverlapping)
                        {
                            SegmentInfo seg = new SegmentInfo();
                            seg.segmentNumber = -10;
                            seg.curveIdx = ii + 1;
                            seg.curve = m_curves[ii + 1];
                            seg.type = SegmentType.fillet;
                            allSegments.Add(seg);
                        }
                    }
                    else if (hasEndHook && ii == m_curves.Count - 1)
                    {
                        // This mirrors the start case: the bend before the end hook is added ahead
                        // of the hook, so for lapped circles these two entries end the list, and
                        // the overlap insertion below depends on that.
                        if (rebarIsCircleWithHooksOverlapping)
                        {
                            SegmentInfo seg = new SegmentInfo();
                            seg.segmentNumber = -10;
                            seg.curveIdx = ii - 1;
                            seg.curve = m_curves[ii - 1];
                            seg.type = SegmentType.fillet;
                            allSegments.Add(seg);
                        }

                        SegmentInfo hookAtEndSeg = new SegmentInfo();
                        hookAtEndSeg.segmentNumber = -4;
                        hookAtEndSeg.curveIdx = m_curves.Count - 1;
                        hookAtEndSeg.type = SegmentType.hookAtEnd;
                        hookAtEndSeg.curve = m_curves[m_curves.Count - 1];
                        allSegments.Add(hookAtEndSeg);
                    }
                    else if (!rebarIsCircleWithHooksOverlapping && !rebarIsSpiral)
                    {
                        // Odd indices are the bends between segments. They become fillet entries
                        // only on request, and continue keeps them out of the numbering in either
                        // case.
                        if (ii % 2 != 0)    // fillet
                        {
                            if (computeFillets)
                            {
                                segment.segmentNumber = -10;
                                segment.curveIdx = ii;
                                segment.curve = m_curves[ii];
                                segment.type = SegmentType.fillet;
                                allSegments.Add(segment);
                            }
                            continue;
                        }

                        // The first counted segment is curve 2 after a start hook (curve 0 is the
                        // hook, curve 1 its bend), or curve 0 otherwise. It takes its number
                        // without reading a predecessor.
                        bool skipAddingSegmentToGivenIndex = (hasStartHook && ii == 2)
                            || (!hasStartHook && ii == 0);

                        // The default number is -1 when a multiplanar connector leads the bar
                        // without a duplicate plane, and 0 otherwise. The first counted segment
                        // keeps it; later ones normally overwrite it from their predecessor.
                        segment.segmentNumber = hasMultiplanarConnectorAtStartWithoutDuplicatePlane() ? -1 : 0;
                        if (!skipAddingSegmentToGivenIndex)
                        {
                            // The predecessor is the last entry, or the one before it when the
                            // last entry is a fillet, so fillet entries never shift the count.
                            // Example: with entries [segment 0, fillet] the next segment reads
                            // segment 0 and becomes 1; after a segmentOtherMultiplanar numbered 2
                            // it becomes 1 instead, because numbers run downward on that plane.
                            SegmentInfo previousSegment = allSegments[allSegments.Count - 1];
                            int numCurvesToPreviousSegment = previousSegment.type == SegmentType.fillet ? 2 : 1;

                            if (allSegments.Count > numCurvesToPreviousSegment - 1)
                            {
                                if (allSegments[allSegments.Count - numCurvesToPreviousSegment].type == SegmentType.arcOtherMultiplanar ||
                                    allSegments[allSegments.Count - numCurvesToPreviousSegment].type == SegmentType.segmentOtherMultiplanar)
                                {
                                    segment.segmentNumber = allSegments[allSegments.Count - numCurvesToPreviousSegment].segmentNumber - 1;
                                }
                                else
                                {
                                    segment.segmentNumber = allSegments[allSegments.Count - numCurvesToPreviousSegment].segmentNumber + 1;
                                }
                            }
                        }

                        segment.curveIdx = ii;
                        segment.curve = m_curves[ii];

                        SegmentType newSegType;
                        // When isMultiplanarConnectorSegment accepts this number, the entry takes
                        // the type it returns and is added as it is, without the fake segment or
                        // custom fillet handling.
                        if (isMultiplanarConnectorSegment(segment.segmentNumber, out newSegType))
                        {
                            segment.type = newSegType;
                            allSegments.Add(segment);
                        }
                        else
                        {
                            // For the first counted segment this stays 0, and the skip flag alone
                            // admits the entry in the test below.
                            int numCurvesToPreviousSegment = 0;
                            if (!skipAddingSegmentToGivenIndex && allSegments.Count > 0)
                            {
                                SegmentInfo previousSegment = allSegments[allSegments.Count - 1];
                                numCurvesToPreviousSegment = previousSegment.type == SegmentType.fillet ? 2 : 1;
                            }

                            // A segment continues the in-plane numbering when it is the first
                            // counted one, or when its predecessor is a segment, an arc or a
                            // multiplanarStart. Its number is the predecessor's plus 1, or 0 for
                            // the first.
                            if (skipAddingSegmentToGivenIndex
                                || (allSegments.Count > numCurvesToPreviousSegment - 1 && allSegments[allSegments.Count - numCurvesToPreviousSegment].type == SegmentType.segment)
                                || (allSegments.Count > numCurvesToPreviousSegment - 1 && allSegments[allSegments.Count - numCurvesToPreviousSegment].type == SegmentType.arc)
                                || (allSegments.Count > numCurvesToPreviousSegment - 1 && allSegments[allSegments.Count - numCurvesToPreviousSegment].type == SegmentType.multiplanarStart))
                            {
                                segment.segmentNumber = skipAddingSegmentToGivenIndex ? 0 : allSegments[allSegments.Count - numCurvesToPreviousSegment].segmentNumber + 1;
                                segment.type = rebarIsArc ? SegmentType.arc : SegmentType.segment;

                                // When isCustomFillet accepts the number, the bend before this
                                // segment (curve ii-1) is recorded as a customFillet with the same
                                // number. It replaces a plain fillet entry at the end of the list,
                                // so the bend is not listed twice.
                                if (isCustomFillet(segment.segmentNumber))
                                {
                                    SegmentInfo filletSeg = new SegmentInfo();
                                    filletSeg.segmentNumber = segment.segmentNumber;
                                    filletSeg.curveIdx = ii - 1;
                                    filletSeg.type = SegmentType.customFillet;
                                    filletSeg.curve = m_curves[ii - 1];
                                    if (allSegments.Count > 0 && allSegments[allSegments.Count - 1].type == SegmentType.fillet)
                                    {
                                        allSegments[allSegments.Count - 1] = filletSeg;
                                    }
                                    else
                                    {
                                        allSegments.Add(filletSeg);
                                    }
                                }

                                // When isFakeSegment accepts the number, the preceding bend
                                // becomes a fakeSegment entry with the current number, and this
                                // segment moves up by one. Example: predecessor 1 gives 2; if 2 is
                                // a fake segment, the bend becomes entry 2 and this segment
                                // becomes 3. If a custom fillet was just recorded, the fake entry
                                // is appended after it.
                                if (isFakeSegment(segment.segmentNumber))
                                {
                                    segment.segmentNumber++;
                                    SegmentInfo fakeSeg = new SegmentInfo();
                                    fakeSeg.segmentNumber = segment.segmentNumber - 1;
                                    fakeSeg.curveIdx = ii - 1;
                                    fakeSeg.type = SegmentType.fakeSegment;
                                    fakeSeg.curve = m_curves[ii - 1];

                                    if (allSegments.Count > 0 && allSegments[allSegments.Count - 1].type == SegmentType.fillet)
                                    {
                                        allSegments[allSegments.Count - 1] = fakeSeg;
                                    }
                                    else
                                    {
                                        allSegments.Add(fakeSeg);
                                    }
                                }

                                allSegments.Add(segment);
                            }
                            // This is needed for the case of multiplanar bars with an arc segment in between
                            else if (allSegments.Count > 0)
                            {
                                // This branch runs when the predecessor is a multiplanar connector
                                // or a second-plane segment. The entry then belongs to the other
                                // plane and is numbered downward: a connector numbered 4 gives 3.
                                // After any other predecessor nothing is added for this curve.
                                SegmentInfo previousSegment = allSegments[allSegments.Count - 1];
                                numCurvesToPreviousSegment = previousSegment.type == SegmentType.fillet ? 2 : 1;
                                if (allSegments.Count > numCurvesToPreviousSegment - 1 && (allSegments[allSegments.Count - numCurvesToPreviousSegment].type == SegmentType.multiplanarConnector ||
                                    allSegments[allSegments.Count - numCurvesToPreviousSegment].type == SegmentType.segmentOtherMultiplanar))
                                {
                                    segment.segmentNumber = allSegments[allSegments.Count - numCurvesToPreviousSegment].segmentNumber - 1;
                                    segment.type = rebarIsArc ? SegmentType.arcOtherMultiplanar : SegmentType.segmentOtherMultiplanar;

                                    // On the second plane the custom fillet entry uses curve ii+1,
                                    // the bend after this segment, and shares this segment's
                                    // number. It replaces a trailing fillet entry or is appended.
                                    if (isCustomFillet(segment.segmentNumber))
                                    {
                                        SegmentInfo filletSeg = new SegmentInfo();
                                        filletSeg.segmentNumber = segment.segmentNumber;
                                        filletSeg.curveIdx = ii + 1;
                                        filletSeg.type = SegmentType.customFilletOtherMultiplanar;
                                        filletSeg.curve = m_curves[ii + 1];
                                        if (previousSegment.type == SegmentType.fillet)
                                        {
                                            allSegments[allSegments.Count - 1] = filletSeg;
                                        }
                                        else
                                        {
                                            allSegments.Add(filletSeg);
                                        }
                                    }

                                    // Because numbers fall on this plane, a fake segment makes
                                    // this segment one lower, and the bend before it (curve ii-1)
                                    // takes the original number. Example: 3 becomes 2 and the fake
                                    // segment is 3.
                                    if (isFakeSegment(segment.segmentNumber))
                                    {
                                        segment.segmentNumber--;
                                        SegmentInfo fakeSeg = new SegmentInfo();
                                        fakeSeg.segmentNumber = segment.segmentNumber + 1;
                                        fakeSeg.curveIdx = ii - 1;
                                        fakeSeg.type = SegmentType.fakeSegmentOtherMultiplanar;
                                        fakeSeg.curve = m_curves[ii - 1];
                                        if (previousSegment.type == SegmentType.fillet)
                                        {
                                            allSegments[allSegments.Count - 1] = fakeSeg;
                                        }
                                        else
                                        {
                                            allSegments.Add(fakeSeg);
                                        }
                                    }

                                    allSegments.Add(segment);
                                }
                            }
                        }
                    }
                }
            }

            // Adding lapped arc overlap segment after the first hook if it exists, or right after start, but before the end hook
            if (rebarIsCircleWithHooksOverlapping)
            {
                // Lapped circle bars get one extra entry for the overlapping stretch, numbered 0.
                // It is built from the first arc after any start hook and the last arc before any
                // end hook.
                SegmentInfo overlapSegment = new SegmentInfo();
                overlapSegment.segmentNumber = 0;

                // Each hook uses two curves, the hook itself and its bend. Example: five curves
                // with both hooks give indices 2 and 2; five curves without hooks give 0 and 4.
                int itemIndex = hasStartHook ? 2 : 0;   // start hook is 2 curves
                int of2ndItem = hasEndHook ? m_curves.Count - 3 : m_curves.Count - 1; // end hook is 2 curves at the end
                // Both indices have to fall inside m_curves; otherwise no overlap entry is added.
                if (m_curves.Count > itemIndex && m_curves.Count > of2ndItem)
                {
                    overlapSegment.curve = getLappedCircleOverlapCurve(m_curves[itemIndex] as Arc, m_curves[of2ndItem] as Arc, hasStartHook, hasEndHook);
                    // If no overlap curve can be built, the list is returned without that entry.
                    if (overlapSegment.curve == null)
                    {
                        return allSegments;
                    }
                    overlapSegment.type = SegmentType.lappedCircleOverlap;
                    // With an end hook, the last two entries are the end bend and the hook, so
                    // inserting at Count - 2 places the overlap just ahead of them.
                    if (hasEndHook)
                    {
                        allSegments.Insert(allSegments.Count - 2, overlapSegment);
                    }
                    else
                    {
                        allSegments.Add(overlapSegment);
                    }
                }
            }

            return allSegments;
        }

        /// <summary>
        /// Annotates entry ii of the list from computeAllSegments. It first stores the entry's
        /// text, orthogonal constraints and text placement back into the list. It then adds
        /// graphics by type: orthogonal and fake-segment overall dimensions first, then the main
        /// length dimension for hooks and multiplanar parts, straight segments or arcs. For
        /// straight segments, the neighbouring entry types decide which variant is used.
        /// </summary>
        private void computeOneSegmentDimension(IList<SegmentInfo> allSegments, int ii, bool hasStartConnector,
            TextUtils.SegmentLengthDimOptions dimOptions, ref IList<GeometryObject> allGraphics)
        {
            SegmentInfo segment = allSegments[ii];
            // Entries on the second multiplanar plane get no text and no dimensions.
            if (segment.type == SegmentType.segmentOtherMultiplanar || segment.type == SegmentType.arcOtherMultiplanar || segment.type == SegmentType.fakeSegmentOtherMultiplanar ||
                segment.type == SegmentType.customFilletOtherMultiplanar)
            {
                return;
            }

            // Hooks are dimensioned only when the options enable hook lengths.
            if (segment.type == SegmentType.hookAtStart || segment.type == SegmentType.hookAtEnd)
            {
                if (!dimOptions.m_segmentLengthForHooksEnabled)
                {
                    return;
                }
            }

            // Arc-defined shapes use a separate option to choose between ordered text and
            // dimensions.
            bool rebarIsArc = m_rebarShape.GetRebarShapeDefinition() is RebarShapeDefinitionByArc;

            // Compute content, alternate content and orthogonal constraint info
            SegmentInfo currentSeg = allSegments[ii];
            // The text and orthogonal constraints are stored back at index ii, so that every later
            // read of allSegments[ii] sees them.
            computeTextString(ref currentSeg);
            currentSeg.orthogonalConstraintInfos = computeOrthogonalConstraintInfos(currentSeg);
            allSegments[ii] = currentSeg;


            // isOrdered means lengths are shown as plain text rather than as dimensions; when it
            // is true, the dimension offset is not added to the main dimensions below.
            bool isOrdered = !dimOptions.m_segmentLengthsAsDimensions;
            bool isOrderedForArc = rebarIsArc ? !dimOptions.m_segmentLengthsForArcsAsDimensions : !dimOptions.m_segmentLengthsAsDimensions;
            SegmentInfo seg = allSegments[ii];
            // Hooks place their text with a dedicated routine that is told whether the hook is the
            // first entry. All other entries use computeTextDirections with the start connector
            // flag.
            if (seg.type == SegmentType.hookAtStart || seg.type == SegmentType.hookAtEnd)
            {
                computeTextDirectionsForHook(allSegments, (ii == 0), isOrdered, dimOptions.m_segmentLengthDimensionsOffset,
                    out seg.position, out seg.baseDirection, out seg.upDirection);
            }
            else
            {
                computeTextDirections(allSegments, ii, hasStartConnector,
                    out seg.position, out seg.baseDirection, out seg.upDirection);
            }
            allSegments[ii] = seg;

            // Generating other dimensions (orthogonal distances) for the same segment
            bool generateOtherDims = dimOptions.m_otherDimsEnabled && seg.orthogonalConstraintInfos != null && seg.orthogonalConstraintInfos.Count != 0;
            if (generateOtherDims)
            {
                // The key number used for constraint lookups adds 1 when a start hook exists, then
                // subtracts 1 for each earlier fakeSegment entry and adds 1 for each earlier
                // multiplanarStart entry. Example: segment number 2 with a start hook and one
                // earlier fake segment gives 2 + 1 - 1 = 2.
                int currentSegmentNumberForKeys = m_hookAtStart != ElementId.InvalidElementId ? (seg.segmentNumber + 1) : seg.segmentNumber;
                for (int jj = 0; jj < ii; jj++)
                {
                    if (allSegments[jj].type == SegmentType.fakeSegment)
                    {
                        currentSegmentNumberForKeys--;
                    }

                    if (allSegments[jj].type == SegmentType.multiplanarStart)
                    {
                        currentSegmentNumberForKeys++;
                    }
                }

                Transform isometricTrfInverse = dimOptions.m_isometricTransformation.Inverse;

                // For other dimensions
                generateOrthogonalDimensions(seg, currentSegmentNumberForKeys, allSegments, dimOptions.m_keepTextOutside, dimOptions.m_segmentLengthDimensionsOffset,
                    dimOptions.m_barRepresentedAsRibbon, isometricTrfInverse, dimOptions.m_refLinesGStyleId, dimOptions.m_rotAt90ToFitScheduleCell,
                    dimOptions.m_familyToViewTrf, ref allGraphics);
            }

            // For bounding box dimension
            bool addHalfOfDiameterToOffset = dimOptions.m_barRepresentedAsRibbon;
            // Fake segments also get an overall size dimension, but only when other dimensions are
            // enabled. This runs before the empty-text check, so it still appears when the entry
            // has no length text.
            if (seg.type == SegmentType.fakeSegment  && dimOptions.m_otherDimsEnabled)
            {
                generateOverallDimForFakeSegment(seg, dimOptions, addHalfOfDiameterToOffset, ref allGraphics);
            }

            // Without length text there is no main dimension, but the graphics already added are
            // kept.
            if (seg.content == "")
            { 
                return;
            }

            // Add main segment length dimension
            if (seg.type == SegmentType.hookAtStart || seg.type == SegmentType.multiplanarStart)
            {
                // is3DBar is true when the first subelement is a 3D bar or the shape has a
                // multiplanar definition. It is passed to the out-of-plane dimension routine.
                bool is3DBar = RebarUtils.Is3DBar(m_doc.GetElement(m_subElems[0].ElementId), m_subElems[0].SubelementKey) || m_rebarShape.GetMultiplanarDefinition() != null;
                // The offset is the entry's own additional offset, plus the dimension offset only
                // when lengths are shown as dimensions.
                generateLinearDimensionForCurvesOutsideOfBarPlaneAtStart(seg, dimOptions.m_keepTextOutside, isOrdered,
                    seg.additinalOffset + (isOrdered ? 0 : dimOptions.m_segmentLengthDimensionsOffset), addHalfOfDiameterToOffset, currentSeg.hookOverlappedWithSegment, is3DBar, dimOptions.m_curvesAreScaled, dimOptions.m_refLinesGStyleId,
                    ref allGraphics);
            }
            else if (seg.type == SegmentType.hookAtEnd || seg.type == SegmentType.multiplanarConnector || seg.type == SegmentType.multiplanarEnd)
            {
                bool is3DBar = RebarUtils.Is3DBar(m_doc.GetElement(m_subElems[0].ElementId), m_subElems[0].SubelementKey) || m_rebarShape.GetMultiplanarDefinition() != null;
                generateLinearDimensionForCurvesOutsideOfBarPlaneAtEnd(seg, dimOptions.m_keepTextOutside, isOrdered,
                    seg.additinalOffset + (isOrdered ? 0 : dimOptions.m_segmentLengthDimensionsOffset), addHalfOfDiameterToOffset, currentSeg.hookOverlappedWithSegment, is3DBar, dimOptions.m_curvesAreScaled, dimOptions.m_refLinesGStyleId,
                    ref allGraphics);
            }
            else if (seg.curve as Line != null && seg.type == SegmentType.segment)
            {
                // This repeats the key number rule used for the orthogonal dimensions, since that
                // block runs only when other dimensions are enabled.
                int currentSegmentNumberForKeys = m_hookAtStart != ElementId.InvalidElementId ? (seg.segmentNumber + 1) : seg.segmentNumber;
                for (int jj = 0; jj < ii; jj++)
                {
                    if (allSegments[jj].type == SegmentType.fakeSegment)
                    {
                        currentSegmentNumberForKeys--;
                    }

                    if (allSegments[jj].type == SegmentType.multiplanarStart)
                    {
                        currentSegmentNumberForKeys++;
                    }
                }

                Transform isometricTrfInverse = dimOptions.m_isometricTransformation.Inverse;

                Line refrLine1 = null;
                Line refrLine2 = null;
                IList<Curve> centerlines = getCenterlinesWithHookInSamePlane(m_curves, m_centerlinesPlaneNormal,
                    m_hookAtStart, m_hookAtEnd, m_rebarShape.GetMultiplanarDefinition());
                // A neighbouring fake segment or custom fillet needs its own routine, and the
                // method ends after calling it. The bounds keep the first and last list entries
                // out of the check: ii + 1 must be below Count - 1, and ii - 1 must be above 0.
                if (((ii + 1 < allSegments.Count - 1) && allSegments[ii + 1].type == SegmentType.fakeSegment) ||
                    ((ii - 1 > 0) && allSegments[ii - 1].type == SegmentType.fakeSegment) ||
                    ((ii + 1 < allSegments.Count - 1) && allSegments[ii + 1].type == SegmentType.customFillet) ||
                    ((ii - 1 > 0) && allSegments[ii - 1].type == SegmentType.customFillet))
                {
                    // We intentionally laverage the addition of extra offset and keepTextOutside parameters
                    // instead of creating totally separate functions which would duplicate a lot of code.
                    generateLinearDimensionForSegNextToFakeSegOrCustomFillet(allSegments, ii, currentSegmentNumberForKeys, centerlines,
                        isometricTrfInverse, isOrdered ? 0 : dimOptions.m_segmentLengthDimensionsOffset, addHalfOfDiameterToOffset, dimOptions.m_keepTextOutside, isOrdered, dimOptions.m_refLinesGStyleId, ref allGraphics);
                    return;
                }
                else
                {
                    // The reference lines at the start (true) and end (false) of the keyed segment
                    // bound the dimension; the as Line cast yields null for any other curve type.
                    refrLine1 = ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(currentSegmentNumberForKeys, true,
                    centerlines, m_centerlinesPlaneNormal, m_barDiameter, m_outOfPlaneBendDiameter, m_hookAtStart, m_hookAtEnd) as Line;
                    refrLine2 = ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(currentSegmentNumberForKeys, false,
                    centerlines, m_centerlinesPlaneNormal, m_barDiameter, m_outOfPlaneBendDiameter, m_hookAtStart, m_hookAtEnd) as Line;
                }

                generateLinearDimension(refrLine1, refrLine2, seg.curve,
                    seg.content, seg.alternateContent,
                    isOrdered ? 0 : dimOptions.m_segmentLengthDimensionsOffset,
                    addHalfOfDiameterToOffset, dimOptions.m_keepTextOutside, isOrdered, seg.upDirection,
                    isometricTrfInverse, dimOptions.m_refLinesGStyleId, ref allGraphics);
            }
            else if (seg.type == SegmentType.arc || seg.type == SegmentType.lappedCircleOverlap || seg.type == SegmentType.customFillet || seg.type == SegmentType.fakeSegment)
            {
                // Add dimension to arc segment
                Arc textArc = null;
                Arc arcForOtherDims = null;
                // Text is placed inside the arc only when text is not kept outside and arc lengths
                // are shown as dimensions.
                bool isInCustomFilletOrFakeSegment = !dimOptions.m_keepTextOutside && !isOrderedForArc;
                GeometryObject arcLengthDim = ComputeArcLengthDimensionForSegment(allSegments, ii, isInCustomFilletOrFakeSegment,
                    dimOptions.m_barRepresentedAsRibbon, isOrderedForArc ? 0 : dimOptions.m_segmentLengthDimensionsOffset, out textArc, out arcForOtherDims);
                // The dimension graphics are altered and kept only when both the dimension and the
                // text arc were produced.
                if (arcLengthDim != null && textArc != null)
                {
                    // The text offset vector runs from the arc centre to the arc midpoint,
                    // pointing radially outward.
                    XYZ textDirectionalOffset = (textArc.Evaluate(0.5, true) - textArc.Center);
                    ReinforcementUtilities.BendingDetailInternals.AlterDimensionGraphics(
				        !isInCustomFilletOrFakeSegment,
                        textArc, textDirectionalOffset, allSegments[ii].content,
                        allSegments[ii].alternateContent,
                        m_doc, m_modelToSheetScale, isOrderedForArc, arcLengthDim);
                    allGraphics.Add(arcLengthDim);
                }

                // Add dimensions to straight lines for arc when other dimensions
                // are generated too
                if (seg.type == SegmentType.arc && RebarUtils.isArcBar(m_rebarShape) && dimOptions.m_otherDimsEnabled)
                {
                    // Arc bars with other dimensions enabled also get chord and arc height
                    // dimensions, both drawn on arcForOtherDims. Each helper returns early for a
                    // null arc or when the shape has no matching constraint.
                    addChordDimension(arcForOtherDims, dimOptions, ref allGraphics);
                    addArcHeightDimension(arcForOtherDims, dimOptions, ref allGraphics);
                }
            }
        } // End of computeOneSegmentDimension

        // Just for fake segments overall size in both directions
        private void generateOverallDimForFakeSegment(SegmentInfo segment, TextUtils.SegmentLengthDimOptions dimOptions, bool addHalfOfDiameterToOffset, ref IList<GeometryObject> allGraphics)
        {
            string content = "";
            string alternateContent = "";
            bool needHeightOffset = false;
            // The content, and whether extra height offset is needed, come from
            // getFakeSegmentOverallLength; empty content means nothing is drawn.
            getFakeSegmentOverallLength(segment.segmentNumber, segment.curveIdx, out content, out alternateContent, out needHeightOffset);

            if (content == "")
            {
                return;
            }
            Arc arc = segment.curve as Arc; // It is surely an arc, otherwise this function would not be called
            if (arc == null)
            {
                return;
            }


            // Maps an arc parameter to the arc point pushed outward by half the bar diameter.
            // Example: on an arc of radius 1 with bar diameter 0.2, an end point moves 0.1 away
            // from the centre.
            Func<double, XYZ> getCoresspondingCurvePoint = delegate(double param)
            {
                XYZ point = arc.Evaluate(param, true);
                return point + ((point - arc.Center).Normalize() * (m_barDiameter / 2));
            };

            XYZ startPoint = getCoresspondingCurvePoint(0.0);
            XYZ endPoint = getCoresspondingCurvePoint(1.0);
            XYZ midPoint = arc.Evaluate(0.5, true);

            // toCenter is the unit vector from the arc centre towards the arc midpoint.
            XYZ toCenter = (midPoint - arc.Center).Normalize();

            // Each reference line is 1.1 times ShortCurveTolerance long, just above the shortest
            // line Line.CreateBound accepts, and runs from the pushed end point in the direction
            // opposite toCenter.
            Line refLine1 = Line.CreateBound(startPoint, startPoint - toCenter * m_doc.Application.ShortCurveTolerance * 1.1);
            Line refLine2 = Line.CreateBound(endPoint, endPoint - toCenter * m_doc.Application.ShortCurveTolerance * 1.1);
            XYZ orthogonalDirection = toCenter.CrossProduct(arc.Normal).Normalize();
            // The measured line is two units long, centred on the arc midpoint and perpendicular
            // to toCenter in the arc plane, so the distance is read across the arc between its
            // outer ends.
            Line curveForDims = Line.CreateBound(midPoint + orthogonalDirection, midPoint - orthogonalDirection);

            // needHeightOffset moves this dimension further out: one more dimension offset when
            // segment lengths are shown as dimensions, plus the text height and offset. Example:
            // an offset of 5 and a text term of 3 give 13 in dimension mode and 8 otherwise.
            double offsetToUse = dimOptions.m_segmentLengthDimensionsOffset;
            if (needHeightOffset)
            {
                if (dimOptions.m_segmentLengthsAsDimensions)
                {
                    offsetToUse += dimOptions.m_segmentLengthDimensionsOffset;
                }
                offsetToUse += getTextHeightPlusOffset();
            }

            generateLinearDimension(refLine1, refLine2, curveForDims,
                content, alternateContent,
                offsetToUse,
                addHalfOfDiameterToOffset, dimOptions.m_keepTextOutside, false, toCenter,
                dimOptions.m_isometricTransformation.Inverse, dimOptions.m_refLinesGStyleId, ref allGraphics);
        }

        /// <summary>
        /// Dimensions the arc height from the first sagitta length constraint of an arc-defined
        /// shape. It returns without graphics for a null arc, another kind of shape definition, or
        /// empty text.
        /// </summary>
        private void addArcHeightDimension(Arc arc, TextUtils.SegmentLengthDimOptions dimOptions, ref IList<GeometryObject> allGraphics)
        {
            if (arc == null)
            {
                return;
            }

            RebarShapeDefinitionByArc bar = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionByArc;
            if (bar == null)
            {
                return;
            }

            string content = "";
            string alternateContent = "";
            IList<RebarShapeConstraint> constraints = bar.GetConstraints();
            foreach (RebarShapeConstraint constr in constraints)
            {
                RebarShapeConstraintSagittaLength lengthConstr = constr as RebarShapeConstraintSagittaLength;
                if (lengthConstr != null)
                {
                    ElementId paramId = lengthConstr.GetParamId();
                    getParameterValueFormated(out content, out alternateContent, paramId, false, false, false, false);
                    break;
                }
            }

            if (content == "")
            {
                return;
            }

            XYZ startPoint = arc.GetEndPoint(0);
            XYZ endPoint = arc.GetEndPoint(1);
            // The measure runs from the chord midpoint to the arc midpoint pushed outward by half
            // the bar diameter. Example: chord ends (0,0) and (4,0), an arc through (2,1) centred
            // at (2,-1.5), and bar diameter 0.2 give a line from (2,0) to (2,1.1).
            XYZ midPoint = (startPoint + endPoint) / 2;

            XYZ srcMidPoint = arc.Evaluate(0.5, true);
            srcMidPoint = srcMidPoint + ((srcMidPoint - arc.Center).Normalize() * (m_barDiameter / 2));

            XYZ directionOfLength = (endPoint - startPoint).Normalize();

            // Both reference lines run along the chord direction, one from the chord end point and
            // one from the outer arc point, each 1.1 times ShortCurveTolerance long.
            Line refLine1 = Line.CreateBound(endPoint, endPoint - directionOfLength * m_doc.Application.ShortCurveTolerance * 1.1);
            Line refLine2 = Line.CreateBound(srcMidPoint, srcMidPoint - directionOfLength * m_doc.Application.ShortCurveTolerance * 1.1);
            Line manualCurve = null;
            // CreateBound throws ArgumentsInconsistentException when the two points are too close,
            // as for a very flat arc. The fallback is a minimal-length line ending at the outer
            // arc point along the same direction.
            try
            {
                manualCurve = Line.CreateBound(midPoint, srcMidPoint);
            }
            catch (Autodesk.Revit.Exceptions.ArgumentsInconsistentException)
            {
                XYZ direction = (srcMidPoint - midPoint).Normalize();
                manualCurve = Line.CreateBound(srcMidPoint - direction * m_doc.Application.ShortCurveTolerance * 1.1, srcMidPoint);
            }

            // The offset is 0 and the half-diameter flag is false; half the diameter is already
            // included in srcMidPoint.
            generateLinearDimension(refLine1, refLine2, manualCurve,
                content, alternateContent,
                0.0,
               false, dimOptions.m_keepTextOutside, false, directionOfLength,
                dimOptions.m_isometricTransformation.Inverse, dimOptions.m_refLinesGStyleId, ref allGraphics);
        }

        /// <summary>
        /// Dimensions the chord from the first chord length constraint of an arc-defined shape. It
        /// returns early for a null arc, another kind of shape definition, or empty text.
        /// </summary>
        private void addChordDimension(Arc arc, TextUtils.SegmentLengthDimOptions dimOptions, ref IList<GeometryObject> allGraphics)
        {
            if (arc == null)
            {
                return;
            }

            RebarShapeDefinitionByArc bar = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionByArc;
            if (bar == null)
            {
                return;
            }

            string content = "";
            string alternateContent = "";
            IList<RebarShapeConstraint> constraints = bar.GetConstraints();
            foreach (RebarShapeConstraint constr in constraints)
            {
                RebarShapeConstraintChordLength lengthConstr = constr as RebarShapeConstraintChordLength;
                if (lengthConstr != null)
                {
                    ElementId paramId = lengthConstr.GetParamId();
                    getParameterValueFormated(out content, out alternateContent, paramId, false, false, false, false);
                    break;
                }
            }

            if (content == "")
            {
                return;
            }

            XYZ startPoint = arc.GetEndPoint(0);
            XYZ endPoint = arc.GetEndPoint(1);
            XYZ midPoint = arc.Evaluate(0.5, true);

            // Here toCenter points from the arc midpoint to the centre and is passed as the text
            // up direction.
            XYZ toCenter = (arc.Center - midPoint).Normalize();

            XYZ srcEndPoint = endPoint;
            // The end point may be moved by adjustPointToBeOutsideOfShortCurveTolerance before the
            // measured line from start to end is built.
            adjustPointToBeOutsideOfShortCurveTolerance(startPoint, ref srcEndPoint);
            Line manualCurve = Line.CreateBound(startPoint, srcEndPoint);

            // The reference lines leave each chord end in the direction from the chord midpoint
            // towards the arc midpoint, the side the arc bulges to.
            XYZ orthogonalDirection = ((midPoint - (startPoint + endPoint) / 2).Normalize());
            Line refLine1 = Line.CreateBound(startPoint, startPoint + orthogonalDirection * m_doc.Application.ShortCurveTolerance * 1.1);
            Line refLine2 = Line.CreateBound(endPoint, endPoint + orthogonalDirection * m_doc.Application.ShortCurveTolerance * 1.1);

            // Unlike the height dimension, the chord uses the full segment length dimension
            // offset.
            generateLinearDimension(refLine1, refLine2, manualCurve,
                content, alternateContent,
                dimOptions.m_segmentLengthDimensionsOffset,
                false, dimOptions.m_keepTextOutside, false, toCenter,
                dimOptions.m_isometricTransformation.Inverse, dimOptions.m_refLinesGStyleId, ref allGraphics);
        }

        // Computes a list of orthogonal constraints for the current segment
        private IList<OrthogonalConstraintInfo> computeOrthogonalConstraintInfos(SegmentInfo currentSeg)
        {
            IList<OrthogonalConstraintInfo> infos = new List<OrthogonalConstraintInfo>();

            // Only segment-defined shapes have per-segment constraints. Negative numbers, such as
            // the hook and fillet markers, and numbers at or past NumberOfSegments return an empty
            // list.
            RebarShapeDefinitionBySegments bar = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
            if (bar == null || currentSeg.segmentNumber >= bar.NumberOfSegments || currentSeg.segmentNumber < 0)
            {
                return infos;
            }

            int indexForSegment = currentSeg.segmentNumber;
            // For a multiplanar duplicate with the connector at the start, segments are looked up
            // in reverse order. Example: with 4 segments, number 1 reads segment 2.
            if (isMultiplanarDuplicateWithConnectorAtStart())
            {
                indexForSegment = bar.NumberOfSegments - indexForSegment - 1;
            }
            RebarShapeSegment reinfSegment = bar.GetSegment(indexForSegment);
            if (reinfSegment == null)
            {
                return infos;
            }

            IList<RebarShapeConstraint> constraints = reinfSegment.GetConstraints();
            foreach (var constr in constraints)
            {
                // Only projected segment length constraints become entries; other kinds of
                // constraint are ignored.
                RebarShapeConstraintProjectedSegmentLength projectConstr = constr as RebarShapeConstraintProjectedSegmentLength;
                if (projectConstr != null)
                {
                    OrthogonalConstraintInfo infoForConstraint = new OrthogonalConstraintInfo();

                    // The constraint direction is a 2D U,V vector of the shape definition, lifted
                    // to XYZ with Z set to 0.
                    infoForConstraint.direction = new XYZ(projectConstr.Direction.U, projectConstr.Direction.V, 0);

                    // Format length
                    getParameterValueFormated(out infoForConstraint.parameterNameOrValue, out infoForConstraint.alternateParameterValue,
                        projectConstr.GetParamId(), false, false, false, false);

                    // The reference types of segment ends 0 and 1 are stored with the entry
                    // together with the formatted length.
                    infoForConstraint.startRefType = projectConstr.GetSegmentEndReferenceType(0);
                    infoForConstraint.endRefType = projectConstr.GetSegmentEndReferenceType(1);

                    infos.Add(infoForConstraint);
                }
            }

            return infos;
        }
        #endregion
    }
}
