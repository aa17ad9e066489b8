/*
 * Builds the dimension and text graphics for a rebar bending detail. There are two kinds of
 * output: dimensions measured along a segment's orthogonal constraint directions, and dimensions
 * or plain labels for start and end segments that leave the plane of the main centerlines.
 * generateOrthogonalDimensions maps the centerlines into the view plane. For each constraint it
 * asks GetReferenceLineForOrthogonalDimension (helped by getSegExteriorDir) for two reference
 * lines, picks a line to measure against, maps everything back and hands it to
 * generateLinearDimension. The start and end methods build a three-curve sequence, measure it (for
 * a 3D bar, after rotating it into the view frame), and rotate the result back. When out-of-plane
 * bars are not drawn isometrically, they fall back to generateTextForOutOfPlaneCurve. All output
 * is appended to the caller's graphics list.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.DirectContext3D;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;
using ReinforcementUtilities;
#endregion

namespace BendingDetails
{
    partial class TextUtils
    {
        /// <summary>
        /// Adds one linear dimension per orthogonal constraint of the current segment. Each
        /// dimension is bounded by a start and an end reference line and measured against a third
        /// line drawn along the constraint direction. The measured line passes through whichever
        /// segment end the geometry favours, moved off an acute neighbouring bend when needed. A
        /// constraint is skipped whenever any of these lines cannot be found.
        /// </summary>
        void generateOrthogonalDimensions(SegmentInfo currentSeg, int segNumber, IList<SegmentInfo> allSegments, bool keepTextOutside, double dimOffset, bool barRepresentedAsRibbon, Transform segmentIsometric2ViewPlane, ElementId refLinesGStyleId, Transform rotAt90ToFitScheduleCell, Transform familyToView, ref IList<GeometryObject> allGraphics)
        {
            // Only centerlines whose hooks share the bar plane are used, moved into view-plane
            // coordinates so all later side tests are done in 2D. allLines keeps the same indexing
            // as this filtered list, and curveIdx is used to index it further down.
            IList<Curve> validCenterlines = getCenterlinesWithHookInSamePlane(m_curves, m_centerlinesPlaneNormal, m_hookAtStart, m_hookAtEnd, m_rebarShape.GetMultiplanarDefinition());
            IList<Curve> allLines = new List<Curve>();
            foreach (Curve c in validCenterlines)
            {
                allLines.Add(c.CreateTransformed(segmentIsometric2ViewPlane));
            }

            // Each constraint yields at most one dimension; a constraint whose geometry cannot be
            // resolved is skipped with continue.
            foreach (OrthogonalConstraintInfo orthogonalConstraintInfo in currentSeg.orthogonalConstraintInfos)
            {
                // The constraint direction is stored in family coordinates. It is mapped into the
                // view and, when the detail is turned to fit a schedule cell, turned by the same
                // rotation so the dimension follows the drawn bar.
                XYZ dimDir = familyToView.OfVector(orthogonalConstraintInfo.direction);
                if ((null != rotAt90ToFitScheduleCell) && (!rotAt90ToFitScheduleCell.IsIdentity))
                    dimDir = rotAt90ToFitScheduleCell.OfVector(dimDir);
                // Both reference lines come from the same helper, once for the segment's start
                // side and once for its end side; the dimension spans between them.
                Line referenceLineS = GetReferenceLineForOrthogonalDimension(segNumber, true, allLines, currentSeg.upDirection, dimDir);
                Line referenceLineE = GetReferenceLineForOrthogonalDimension(segNumber, false, allLines, currentSeg.upDirection, dimDir);

                // Without both bounding lines there is nothing to measure between, so this
                // constraint produces no graphics.
                if (null == referenceLineS || null == referenceLineE)
                    continue;

                //Now create the reference dimension.
                var segment = (m_curves[currentSeg.curveIdx] as Line);
                // Orthogonal dimensions are only built for straight segments; a bend or other
                // curve at curveIdx is skipped.
                if (null == segment) continue;

                segment = segment.CreateTransformed(segmentIsometric2ViewPlane) as Line;
                if (null == segment) continue;
                Line referenceLine = null;

                XYZ orthogonalDirectionForTextPlacement = currentSeg.upDirection;
                // A segment counts as an end segment when it is the first or last one, or when it
                // sits next to a hook. For example, with a start hook, segNumber 0 is the hook, so
                // segNumber 1 is treated as first. End segments have a free side, so the text can
                // simply go outward.
                bool isFirstOrLast =
                    ((segNumber == 0) || (segNumber == (allSegments.Count - 1))) ||
                    ((((m_hookAtStart != ElementId.InvalidElementId) && (segNumber == 1))) ||
                     (((m_hookAtEnd != ElementId.InvalidElementId)) && (segNumber == (allSegments.Count - 2))));

                XYZ p = null;
                if (isFirstOrLast)
                {
                    // A point one unit of upDirection from the midpoint; only which side of the
                    // segment it lies on matters later, not its distance.
                    p = segment.Evaluate(0.5, true) + currentSeg.upDirection; //far outside of rebar
                }
                else
                {
                    //Displace the text to one of the neighborhoods
                    Curve cStart = allLines[currentSeg.curveIdx - 2];
                    // The neighbours two indices away are the straight pieces beyond the adjacent
                    // bends, which sit at the odd indices in between.
                    Curve cEnd = allLines[currentSeg.curveIdx + 2];
                    // This return ends the whole method, so constraints after the current one are
                    // not processed.
                    if ((null == cStart) || (null == cEnd))
                        return;
                    XYZ toCurveLineStart = cStart.GetEndPoint(0) - segment.Evaluate(0.5, true);
                    XYZ toCurveLineEnd = cEnd.GetEndPoint(1) - segment.Evaluate(0.5, true);
                    // If both neighbours lie on the same side of upDirection, the point is placed
                    // on the opposite side, away from them. For example, if both dot products are
                    // positive (sign +1), p = midpoint - upDirection, below the segment.
                    if (Math.Sign(currentSeg.upDirection.DotProduct(toCurveLineEnd)) ==
                        Math.Sign(currentSeg.upDirection.DotProduct(toCurveLineStart)))
                    {
                        p = segment.Evaluate(0.5, true) - Math.Sign(currentSeg.upDirection.DotProduct(toCurveLineEnd)) * currentSeg.upDirection;
                    }
                    else
                    {
                        // When the neighbours lie on opposite sides, the text goes toward the
                        // longer one's far end. cEnd wins ties, because the comparison is strictly
                        // greater.
                        p = MathUtils.isStrictlyGreatherThan(cStart.ApproximateLength, cEnd.ApproximateLength) ? cStart.GetEndPoint(0) : cEnd.GetEndPoint(1);
                    }
                    //The orthogonal direction should have the same sense in both cases
                    orthogonalDirectionForTextPlacement = referenceLineS.Direction;
                    // The placement direction is aligned with the start reference line and then
                    // flipped if needed, so it always points from the segment midpoint toward p.
                    XYZ normalizedToP = (p - segment.Evaluate(0.5, true)).Normalize();
                    if (MathUtils.isStrictlyLessThan(orthogonalDirectionForTextPlacement.DotProduct(normalizedToP), 0))
                    {
                        orthogonalDirectionForTextPlacement *= -1;
                    }
                }
                //Norm
                int sideNumberStart = Math.Sign(segment.Direction.CrossProduct((p - segment.GetEndPoint(0)).Normalize()).DotProduct(m_view.ViewDirection));
                //Find the direction of the ref dimention line.
                var lineThroughRefS = Line.CreateUnbound(referenceLineS.GetEndPoint(0), referenceLineS.Direction);
                var lineThroughRefE = Line.CreateUnbound(referenceLineE.GetEndPoint(0), referenceLineE.Direction);

                XYZ intersectionWithRefSLine = null;
                XYZ intersectionWithRefELine = null;
                IntersectionResult pInt = lineThroughRefS.Project(segment.GetEndPoint(1));
                if (null != pInt)
                    intersectionWithRefSLine = pInt.XYZPoint;
                pInt = lineThroughRefE.Project(segment.GetEndPoint(0));
                if (null != pInt)
                    intersectionWithRefELine = pInt.XYZPoint;

                // Each side number is the sign of (segment direction × unit vector to a point) ·
                // view direction: -1 or 1 for the two sides of the segment, 0 on the line. A value
                // of 2 marks a failed projection, so it can never equal a real side.
                // sideNumberStart (for p) is compared with the sides of the segment ends projected
                // onto the two reference lines.
                int sideNumberEnd = (intersectionWithRefSLine == null) ? 2 : Math.Sign(segment.Direction.CrossProduct((intersectionWithRefSLine - segment.GetEndPoint(0)).Normalize()).DotProduct(m_view.ViewDirection));
                int sideNumberStartRef = (intersectionWithRefELine == null) ? 2 : Math.Sign(segment.Direction.CrossProduct((intersectionWithRefELine - segment.GetEndPoint(0)).Normalize()).DotProduct(m_view.ViewDirection));

                // Records which segment end the measured line passes through: 1 (end) when p and
                // the projection onto the start reference line share a side, otherwise 0. The
                // obstacle handling below reads it to choose which neighbour to inspect.
                int whichEndIsClosedTo = sideNumberStart == sideNumberEnd ? 1 : 0;
                // The end side is preferred; the start side is used only when its projection
                // matches p's side. If neither matches, the constraint is dropped.
                if (sideNumberStart == sideNumberEnd)
                {
                    referenceLine = Line.CreateUnbound(segment.GetEndPoint(1), dimDir);
                }
                else if (sideNumberStartRef == sideNumberStart)
                {
                    referenceLine = Line.CreateUnbound(segment.GetEndPoint(0), dimDir);
                }
                else
                    continue;

                //Now, the case with the obstacles
                //Preliminaries here
                Line connectorLineOnWrongSide = whichEndIsClosedTo == 0 ? ((currentSeg.curveIdx - 2) < 0 ? null : m_curves[currentSeg.curveIdx - 2]?.CreateTransformed(segmentIsometric2ViewPlane) as Line) : null;
                // Only one of the two connectors is looked up: the straight piece before the
                // segment when measuring from its start, or the piece after it when measuring from
                // its end. Either is null when the index falls off the curve list or the curve is
                // not a line.
                Line connectorLineOnProperSide = whichEndIsClosedTo == 0 ? null : ((currentSeg.curveIdx + 2) >= m_curves.Count ? null : m_curves[currentSeg.curveIdx + 2]?.CreateTransformed(segmentIsometric2ViewPlane) as Line);
                // With no neighbouring connector there is no obstacle, and the measured line
                // chosen above is kept.
                if (!((null == connectorLineOnWrongSide) && (null == connectorLineOnProperSide)))
                {
                    // The angle between the segment and the connector, with the shared corner as
                    // the vertex. Below π/2 the bar folds back on itself, so the corner point
                    // alone would put the measured line inside the bend.
                    double angleBetweenSegmentAndToConnector = (null != connectorLineOnWrongSide) ? (-connectorLineOnWrongSide.Direction).AngleTo(segment.Direction) : (-segment.Direction).AngleTo(connectorLineOnProperSide.Direction);
                    if (MathUtils.isStrictlyLessThan(angleBetweenSegmentAndToConnector, Math.PI / 2.0)) //special case, need to create an arc approximation at the end of it
                    {
                        // The bend between segment and connector, one index away, is treated as an
                        // arc to keep the measured line clear of.
                        Arc avoidArcFake = m_curves[whichEndIsClosedTo == 0 ? currentSeg.curveIdx - 1 : currentSeg.curveIdx + 1]?.CreateTransformed(segmentIsometric2ViewPlane) as Arc;
                        XYZ projArcCenterOnTextLine = referenceLine.Project(avoidArcFake.Center).XYZPoint;
                        Line arcCenterToTextLine = Line.CreateUnbound(avoidArcFake.Center, projArcCenterOnTextLine - avoidArcFake.Center);
                        IntersectionResultArray avoidRes;
                        avoidArcFake.Intersect(arcCenterToTextLine, out avoidRes);
                        if ((null != avoidRes) && avoidRes.Size > 0)
                        {
                            // With two hits, the one nearer the projection of the centre on the
                            // measured line is kept. That is the arc's outer point facing the
                            // line, and the measured line is moved through it.
                            XYZ ip0 = avoidRes[0].XYZPoint;
                            if (avoidRes.Size == 2)
                            {
                                XYZ ip1 = avoidRes[1].XYZPoint;
                                if (MathUtils.isStrictlyGreatherThan(ip0.DistanceTo(projArcCenterOnTextLine), ip1.DistanceTo(projArcCenterOnTextLine)))
                                    ip0 = ip1;
                            }
                            referenceLine = Line.CreateUnbound(ip0, dimDir);
                        }
                    }
                    else
                    {
                        // For a wider angle, the connector and the segment are both extended
                        // infinitely and intersected. The measured line is drawn through their
                        // theoretical sharp corner.
                        Line connectorLine = Line.CreateUnbound(null == connectorLineOnWrongSide ? connectorLineOnProperSide.GetEndPoint(0) : connectorLineOnWrongSide.GetEndPoint(0), null == connectorLineOnWrongSide ? connectorLineOnProperSide.Direction : connectorLineOnWrongSide.Direction);
                        // MakeUnbound changes this local view-plane copy of the segment in place;
                        // the segment is not used after this block.
                        segment.MakeUnbound();
                        IntersectionResultArray intRes;
                        connectorLine.Intersect(segment, out intRes);
                        // Parallel or coincident lines do not give exactly one hit, and in that
                        // case the previous measured line is kept.
                        if ((null != intRes) && 1 == intRes.Size)
                            referenceLine = Line.CreateUnbound(intRes[0].XYZPoint, dimDir);
                    }
                }

                if (null == referenceLineS || null == referenceLineE || null == referenceLine)
                    continue;

                // The lines were found in view-plane coordinates. They are mapped back because
                // generateLinearDimension receives segmentIsometric2ViewPlane itself.
                Transform planar2Segment = segmentIsometric2ViewPlane.Inverse;
                referenceLineS = referenceLineS.CreateTransformed(planar2Segment) as Line;
                referenceLineE = referenceLineE.CreateTransformed(planar2Segment) as Line;
                referenceLine = referenceLine.CreateTransformed(planar2Segment) as Line;

                //Now, draw the reference dimension: from the start of the first reference line to the intersection of the second one with the original segment
                generateLinearDimension(referenceLineS, referenceLineE, referenceLine, orthogonalConstraintInfo.parameterNameOrValue, orthogonalConstraintInfo.alternateParameterValue, dimOffset, barRepresentedAsRibbon, keepTextOutside, false, orthogonalDirectionForTextPlacement, segmentIsometric2ViewPlane, refLinesGStyleId, ref allGraphics);
            }
        }

        /// <summary>
        /// Returns a reference line perpendicular to dimDir in the view plane, anchored at the
        /// start or end of segment segmentIdx. Segments sit at even indices of centerlines (2 ×
        /// segmentIdx) with bends in between. Three choices are tried in order: the neighbouring
        /// straight piece if it already runs perpendicular to dimDir, the neighbour's own measuring
        /// reference line if it is perpendicular, and otherwise the segment's own reference line
        /// turned perpendicular. Returns null when there is no view.
        /// </summary>
        private Line GetReferenceLineForOrthogonalDimension(int segmentIdx, bool atStart, IList<Curve> centerlines, XYZ upVec, XYZ dimDir)
        {
            if (null == m_view)
                return null;
            // True when the segment is a line and a straight piece exists two indices away on the
            // requested side; both preference checks below depend on it.
            Func<bool> hasCenterlineConnector = () =>
            {
                Line up = centerlines[2 * segmentIdx] as Line;
                if (null == up)
                    return false;

                int idxConnector = atStart ? segmentIdx * 2 - 2 : segmentIdx * 2 + 2;
                if ((idxConnector < 0) || (idxConnector >= centerlines.Count))
                    return false;

                return true;
            };

            //Preliminaries
            var norm = m_view.ViewDirection.CrossProduct(dimDir).Normalize();

            //This is the first preference! The current segment is bent to be paralle to an orthogonal line, and that orthogonal direction has another segment attached - so we 
            //can ancor the text to that segment 
            if (hasCenterlineConnector())
            {
                //Not yet exactly the outer border of the segment, but close enough: displace it AGAIN by plus diameter of the bar from the endpoint of the centerline
                XYZ segExtDir = getSegExteriorDir(centerlines, atStart ? (segmentIdx - 1) : segmentIdx + 1, atStart);
                // The neighbouring straight piece is used directly when it is perpendicular to
                // dimDir. It is shifted by half the bar diameter toward the outer face, so the
                // dimension reaches the bar surface rather than its centerline.
                Line GseConnector = centerlines[atStart ? segmentIdx * 2 - 2 : segmentIdx * 2 + 2] as Line;
                if (null != GseConnector && MathUtils.IsParallelTo(norm, GseConnector.Direction))
                    return GseConnector.CreateTransformed(Transform.CreateTranslation((m_barDiameter / 2.0) * segExtDir)) as Line;
            }

            if (hasCenterlineConnector())
            {
                // The neighbour's reference line is requested for its opposite end (!atStart),
                // which is the end that touches the current segment.
                var refLine = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(atStart ? segmentIdx - 1 : segmentIdx + 1, !atStart, centerlines, m_view.ViewDirection, m_barDiameter, m_outOfPlaneBendDiameter, m_hookAtStart, m_hookAtEnd) as Line;
                if (null != refLine && MathUtils.IsParallelTo(refLine.Direction, norm))
                {
                    return refLine;
                }
            }

            // Get the norm te the connector line
            var origLine = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(segmentIdx, atStart, centerlines, m_view.ViewDirection, m_barDiameter, m_outOfPlaneBendDiameter, m_hookAtStart, m_hookAtEnd) as Line;
            // As a fallback, the segment's own reference line is turned about the view direction,
            // around its midpoint, by exactly the angle that makes it parallel to norm.
            var ang = origLine.Direction.AngleOnPlaneTo(norm, m_view.ViewDirection);
            var rot = Transform.CreateRotationAtPoint(m_view.ViewDirection, ang, origLine.Evaluate(0.5, true));
            var refLineRot = origLine.CreateTransformed(rot) as Line;

            // Get the side that needs to be adjusted
            var isEnd = MathUtils.isStrictlyGreatherThan(upVec.DotProduct(origLine.Direction), 0) ? 1 : 0;
            // The end of the original line that faces upVec is picked (index 1 when upVec ·
            // direction > 0). The rotated line is then moved so that its nearer endpoint lands
            // exactly on that end, keeping the anchor point while changing the direction.
            var start = MathUtils.isStrictlyLessThan(origLine.GetEndPoint(isEnd).DistanceTo(refLineRot.GetEndPoint(0)),
                        origLine.GetEndPoint(isEnd).DistanceTo(refLineRot.GetEndPoint(1)))
                ? refLineRot.GetEndPoint(0)
                : refLineRot.GetEndPoint(1);
            // After this translation the returned line starts or ends at the chosen anchor and
            // runs along norm.
            var tr = Transform.CreateTranslation(origLine.GetEndPoint(isEnd) - start);
            return refLineRot.CreateTransformed(tr) as Line;
        }

        /// <summary>
        /// Returns the unit in-view normal of the curve at 2 × segmentIdx, oriented away from the
        /// adjacent piece two indices before or after it. With no such piece, the unflipped normal
        /// is returned; with no curve, null.
        /// </summary>
        private XYZ getSegExteriorDir(IList<Curve> centerlines, int segmentIdx, bool useNext)
        {
            Curve crv = centerlines[2 * segmentIdx];
            if (null == crv)
                return null;
            int conBeforeIdx = 2 * segmentIdx - 2;
            int conAfterIdx = 2 * segmentIdx + 2;
            Curve crvC = null;
            if (!useNext && conBeforeIdx >= 0 && conBeforeIdx < centerlines.Count)
                crvC = centerlines[conBeforeIdx];
            else if (useNext && conAfterIdx >= 0 && conAfterIdx < centerlines.Count)
                crvC = centerlines[conAfterIdx];

            // The tangent at the curve's midpoint, crossed with the view direction, gives a normal
            // that lies in the view plane.
            Transform spt = crv.ComputeDerivatives(0.5, true);
            XYZ norm = spt.BasisX.CrossProduct(m_view.ViewDirection).Normalize();

            if (null == crvC) return norm;

            // The tangent is taken where the adjacent piece touches this curve: its start when it
            // comes after, its end when it comes before. The sign is chosen so that xs points away
            // from where that piece heads. The normal is then flipped to agree with xs, which puts
            // it on the exterior side of the bend.
            Transform sptC = crvC.ComputeDerivatives(useNext ? 0 : 1, true);
            XYZ xs = useNext ? -sptC.BasisX : sptC.BasisX;
            if (MathUtils.isStrictlyLessThan(norm.DotProduct(xs), 0.0))
            {
                norm = -norm;
            }
            return norm;
        }

        /// <summary>
        /// Dimensions a start hook or the first segment of a multiplanar bar. The segment is
        /// measured together with its bend and a tiny stub after the bend. For a 3D bar, the
        /// measurement is done after rotating the shape plane into the view frame. The first
        /// generated node is mapped back and all generated graphics are appended.
        /// </summary>
        private void generateLinearDimensionForCurvesOutsideOfBarPlaneAtStart(SegmentInfo currentSeg, bool keepTextOutside, bool justText, double dimOffset, bool addHalfOfDiameterToOffset, bool hookOverlappedWithSegment, bool isA3dBar, bool curvesAreScaled, ElementId refLinesGStyleId, ref IList<GeometryObject> allGraphics)
        {
            // A start hook counts as out of plane only when its line is perpendicular to the
            // centerlines plane; a multiplanarStart segment always does.
            bool outOfPlaneSegment = currentSeg.type == SegmentType.multiplanarStart || (currentSeg.type == SegmentType.hookAtStart && isHookLinePerpendicularToCenterlinesPlane(true));

            if (!m_show3dBarsAsIsometric && outOfPlaneSegment)
            {
                generateTextForOutOfPlaneCurve(currentSeg, ref allGraphics);
                return;
            }

            // A start hook is always the first curve; other segments use their own curve index.
            int baseCurveIdx = currentSeg.type == SegmentType.hookAtStart ? 0 : currentSeg.curveIdx;

            //First, build a curve sequence, that our API methods undestand, i.e. three segments on the same plane with divergence between the plane of the first curve
            //and the second
            IList<Curve> curvesToInspect = new List<Curve>();
            // The segment and the following bend; the bend is expected to be an arc when the bar
            // is 3D.
            curvesToInspect.Add(m_curves[baseCurveIdx]);
            curvesToInspect.Add(m_curves[baseCurveIdx + 1]);

            var anchTr = curvesToInspect[1].ComputeDerivatives(1, true);
            // A straight stub along the tangent at the bend's end stands in for the next segment.
            // This gives the three-curve layout (segment, bend, segment) the reference-line helper
            // works on. Its length is 1.1 × ShortCurveTolerance, just above the shortest line
            // Revit accepts.
            var tangentPoint = Line.CreateBound(anchTr.Origin, anchTr.Origin + anchTr.BasisX.Normalize() * m_doc.Application.ShortCurveTolerance * 1.1);
            curvesToInspect.Add(tangentPoint);

            Transform segmentToPlaneT = Transform.Identity;
            XYZ textPlacementDir = currentSeg.upDirection;
            // For a 3D bar, a frame is built at the segment's start: X along the segment, Z along
            // the bend normal (turned toward the view), and Y = X × Z turned toward upDirection.
            // That frame is mapped onto the view's X/Y/normal axes, so the measurement happens as
            // if the bend lay in the view plane.
            if (isA3dBar)
            {
                //Reorganize the ribbon to the base XOY view plane, if was originally created for a 3d bar
                textPlacementDir = m_viewYdir;
                Transform isometricPlane = Transform.Identity;
                isometricPlane.BasisX = m_viewXdir;
                isometricPlane.BasisY = m_viewYdir;
                isometricPlane.BasisZ = m_viewNorm;
                isometricPlane.Origin = new XYZ();

                Transform toRebarShapePlane = curvesToInspect[0].ComputeDerivatives(0, true);
                XYZ rbsBsXdir = toRebarShapePlane.BasisX.Normalize();
                XYZ rbsBsZdir = (curvesToInspect[1] as Arc).Normal.Normalize();
                if (rbsBsZdir.DotProduct(m_viewNorm) < 0)
                    rbsBsZdir *= -1.0;
                XYZ rbsBsYdir = (rbsBsXdir.CrossProduct(rbsBsZdir)).Normalize();
                if (rbsBsYdir.DotProduct(currentSeg.upDirection) < 0)
                    rbsBsYdir *= -1.0;
                Transform rbsShape = Transform.Identity;
                rbsShape.BasisX = rbsBsXdir;
                rbsShape.BasisY = rbsBsYdir;
                rbsShape.BasisZ = rbsBsZdir;
                rbsShape.Origin = toRebarShapePlane.Origin;

                segmentToPlaneT = MathUtils.findTransformTo(rbsShape, isometricPlane);
            }

            for (int i = 0; i < curvesToInspect.Count; i++)
                curvesToInspect[i] = curvesToInspect[i].CreateTransformed(segmentToPlaneT);

            // With no hooks passed, segment 0 of the three-curve list is the real segment. Its
            // start and end reference lines bound the dimension.
            Line referenceLineS = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(0, true, curvesToInspect, m_viewNorm, m_barDiameter, m_outOfPlaneBendDiameter, ElementId.InvalidElementId, ElementId.InvalidElementId) as Line;
            Line referenceLineE = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(0, false, curvesToInspect, m_viewNorm, m_barDiameter, m_outOfPlaneBendDiameter, ElementId.InvalidElementId, ElementId.InvalidElementId) as Line;
            
            IList<GeometryObject> geometryPersisted = new List<GeometryObject>();
            // The dimension is written to a local list so that only these graphics get the inverse
            // transform; the identity is passed because the curves are already in the target
            // frame.
            generateLinearDimension(referenceLineS, referenceLineE, curvesToInspect[0], currentSeg.content, currentSeg.alternateContent, dimOffset, addHalfOfDiameterToOffset, keepTextOutside, justText, textPlacementDir, Transform.Identity, refLinesGStyleId, ref geometryPersisted);

            // Only the first generated node is mapped back to the bar's real plane; for a non-3D
            // bar the transform is the identity.
            ReinforcementUtilities.BendingDetailInternals.TransformGNode(segmentToPlaneT.Inverse, geometryPersisted[0]);

            // For an almost closed stirrup or tie showing text only, the label is slid along the
            // first curve.
            if (!isA3dBar && m_almostClosedContour && m_rebarShape.RebarStyle == RebarStyle.StirrupTie && justText)
            {
                //move text of the second segment closer the start of the third
                if (curvesAreScaled)
                {
                    XYZ l2Evaluate = m_curves[0].Evaluate(0.5, true);
                    // The shift is the vector from the first curve's midpoint to the point at the
                    // debug hook-text ratio along it.
                    XYZ l2FarEvaluate = m_curves[0].Evaluate(DebugUtils.GetHookTextRatio(), true);
                    XYZ dirToMove = l2FarEvaluate - l2Evaluate;
                    ReinforcementUtilities.BendingDetailInternals.MoveTextWithVec(dirToMove, true, geometryPersisted[0]);
                }
                else
                {
                    // For unscaled curves the text is moved to end 0 of the first curve, which
                    // must be a line for this call.
                    ReinforcementUtilities.BendingDetailInternals.MoveTextAtTheEndOfLine(m_curves[0] as Line, 0, geometryPersisted[0]);
                }
            }

            foreach (var x in geometryPersisted)
                allGraphics.Add(x);
        }

        /// <summary>
        /// Mirror of the start variant for an end hook, the last multiplanar segment or a
        /// multiplanar connector. The stub is placed before the bend, and the real segment is the
        /// third curve, measured as segment 1.
        /// </summary>
        private void generateLinearDimensionForCurvesOutsideOfBarPlaneAtEnd(SegmentInfo currentSeg, bool keepTextOutside, bool justText, double dimOffset, bool addHalfOfDiameterToOffset, bool hookOverlappedWithSegment, bool isA3dBar, bool curvesAreScaled, ElementId refLinesGStyleId, ref IList<GeometryObject> allGraphics)
        {
            bool outOfPlaneSegment = currentSeg.type == SegmentType.multiplanarEnd || currentSeg.type == SegmentType.multiplanarConnector || (currentSeg.type == SegmentType.hookAtEnd && isHookLinePerpendicularToCenterlinesPlane(false));

            if (!m_show3dBarsAsIsometric && outOfPlaneSegment)
            {
                generateTextForOutOfPlaneCurve(currentSeg, ref allGraphics);
                return;
            }

            // An end hook is always the last curve; other segments use their own curve index.
            int baseCurveIdx = currentSeg.type == SegmentType.hookAtEnd ? m_curves.Count - 1 : currentSeg.curveIdx;

            //First, build a curve sequence, that our API methods undestand, i.e. three segments on the same plane with divergence between the plane of the first curve
            //and the second
            IList<Curve> curvesToInspect = new List<Curve>();
            // The stub ends exactly at the start of the preceding bend and runs along its start
            // tangent. The list thus reads stub, bend, segment, and the real segment sits at index
            // 2.
            var anchTr = m_curves[baseCurveIdx - 1].ComputeDerivatives(0, true);
            var tangentPoint = Line.CreateBound(anchTr.Origin - anchTr.BasisX.Normalize() * m_doc.Application.ShortCurveTolerance * 1.1, anchTr.Origin);
            curvesToInspect.Add(tangentPoint);
            curvesToInspect.Add(m_curves[baseCurveIdx - 1]);
            curvesToInspect.Add(m_curves[baseCurveIdx]);

            Transform segmentToPlaneT = Transform.Identity;
            XYZ textPlacementDir = currentSeg.upDirection;
            if (isA3dBar)
            {
                //Reorganize the ribbon for easier calculations for a 3d bar
                textPlacementDir = m_viewYdir;
                Transform isometricPlane = Transform.Identity;
                isometricPlane.BasisX = m_viewXdir;
                isometricPlane.BasisY = m_viewYdir;
                isometricPlane.BasisZ = m_viewNorm;
                isometricPlane.Origin = new XYZ();

                // The 3D frame is taken from the real segment, index 2, at its start, since index
                // 0 is only the stub.
                Transform toRebarShapePlane = curvesToInspect[2].ComputeDerivatives(0, true); //after the connecting line
                XYZ rbsBsXdir = toRebarShapePlane.BasisX.Normalize();
                XYZ rbsBsZdir = (curvesToInspect[1] as Arc).Normal.Normalize();
                if (rbsBsZdir.DotProduct(m_viewNorm) < 0)
                    rbsBsZdir *= -1.0;
                XYZ rbsBsYdir = (rbsBsXdir.CrossProduct(rbsBsZdir)).Normalize();
                if (rbsBsYdir.DotProduct(currentSeg.upDirection) < 0)
                    rbsBsYdir *= -1.0;
                Transform rbsShape = Transform.Identity;
                rbsShape.BasisX = rbsBsXdir;
                rbsShape.BasisY = rbsBsYdir;
                rbsShape.BasisZ = rbsBsZdir;
                isometricPlane.Origin = toRebarShapePlane.Origin;

                segmentToPlaneT = MathUtils.findTransformTo(rbsShape, isometricPlane);
            }

            for (int i = 0; i < curvesToInspect.Count; i++)
                curvesToInspect[i] = curvesToInspect[i].CreateTransformed(segmentToPlaneT);

            // Segment 1 of the list is the real segment at index 2, after the bend, which is why
            // index 1 is passed instead of 0.
            Line referenceLineS = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(1, true, curvesToInspect, m_viewNorm, m_barDiameter, m_outOfPlaneBendDiameter, ElementId.InvalidElementId, ElementId.InvalidElementId) as Line;
            Line referenceLineE = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(1, false, curvesToInspect, m_viewNorm, m_barDiameter, m_outOfPlaneBendDiameter, ElementId.InvalidElementId, ElementId.InvalidElementId) as Line;
            
            IList<GeometryObject> geometryPersisted = new List<GeometryObject>();
            generateLinearDimension(referenceLineS, referenceLineE, curvesToInspect[2], currentSeg.content, currentSeg.alternateContent, dimOffset, addHalfOfDiameterToOffset, keepTextOutside, justText, textPlacementDir, Transform.Identity, refLinesGStyleId, ref geometryPersisted);

            //Now reorganize the text back the original plane
            ReinforcementUtilities.BendingDetailInternals.TransformGNode(segmentToPlaneT.Inverse, geometryPersisted[0]);

            // For an almost closed stirrup or tie showing text only, the label is slid along the
            // last curve toward its end.
            if (!isA3dBar && m_almostClosedContour && m_rebarShape.RebarStyle == RebarStyle.StirrupTie && justText)
            {
                //move text of the preceding segment closer to the start of the third
                if (curvesAreScaled)
                {
                    XYZ lLast = m_curves[m_curves.Count - 1].Evaluate(0.5, true);
                    // Using 1 minus the ratio mirrors the start case, so the shift points toward
                    // the curve's far end.
                    XYZ lLastEvaluate = m_curves[m_curves.Count - 1].Evaluate(1 - DebugUtils.GetHookTextRatio(), true); 
                    XYZ dirToMove = lLastEvaluate - lLast;
                    ReinforcementUtilities.BendingDetailInternals.MoveTextWithVec(dirToMove, true, geometryPersisted[0]);
                }
                else
                {
                    // For unscaled curves the text is moved to end 1 of the last curve.
                    ReinforcementUtilities.BendingDetailInternals.MoveTextAtTheEndOfLine(m_curves[m_curves.Count - 1] as Line, 1, geometryPersisted[0]);
                }
            }

            foreach (var x in geometryPersisted)
                allGraphics.Add(x);
        }


        /// <summary>
        /// Places the segment's content as a single text label instead of a dimension. It sits at
        /// the segment's stored position, lifted along upDirection by the dimension type's
        /// text-to-line distance, and reads along baseDirection.
        /// </summary>
        private void generateTextForOutOfPlaneCurve(SegmentInfo currentSeg, ref IList<GeometryObject> allGraphics)
        {
            string nameOrValue;
            double hTextSize;
            Color textColor;
            ElementId textTypeId;
            getTextproperties(out textTypeId, out nameOrValue, out hTextSize, out textColor, null);

            // TextDistToLine is a sheet distance, so it is divided by the model-to-sheet scale.
            // For example, 0.01 with a scale of 0.02 gives 0.5 in model units; a missing parameter
            // gives no lift.
            Parameter textDist = m_dimType.GetParameter(ParameterTypeId.TextDistToLine);
            double distanceToTextLine = (null == textDist) ? 0 : textDist.AsDouble() * (1.0 / m_modelToSheetScale);

            XYZ pos = currentSeg.position + currentSeg.upDirection * distanceToTextLine;
            // The right horizontal alignment makes the text end at pos, and the middle vertical
            // alignment centres it on the lifted line.
            GeometryObject go = ReinforcementUtilities.BendingDetailInternals.CreateTextGeometryObject(currentSeg.content, m_doc, textTypeId, nameOrValue, hTextSize, textColor, m_modelToSheetScale, pos, currentSeg.baseDirection, currentSeg.upDirection, HorizontalTextAlignment.Right, VerticalTextAlignment.Middle);
            allGraphics.Add(go);
        }
    }
}
