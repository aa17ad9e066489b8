/*
 * Builds the linear length dimensions and the text orientation for rebar segments in a bending
 * detail. generateLinearDimensionForSegNextToFakeSegOrCustomFillet gets a segment's length
 * constraints, already sorted by parameter value, from getAllConstraintsAndTextsForSegNearFakeSeg.
 * It picks start and end reference lines: its own short lines next to fake segments or custom
 * fillets, otherwise lines from the ReinfUtilitiesWrapper. It then passes each constraint to
 * generateLinearDimension, which offsets the dimension line, creates the graphics in the view
 * plane and appends them to allGraphics. Other helpers decide which way the text reads, rotate
 * out-of-plane hooks into the centerline plane, and query the rebar shape for fillet vertices and
 * multiplanar duplicates. All of them share class fields such as m_barDiameter,
 * m_centerlinesPlaneNormal, the view axes, m_curves and m_rebarShape.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

using ReinforcementUtilities;

namespace BendingDetails
{
   partial class TextUtils
   {
      /// <summary>
      /// Draws one linear dimension per segment-length constraint of allSegments[ii]. Each later
      /// constraint is pushed one text height further out so the dimensions stack instead of
      /// overlapping. When justText is set, only the first constraint is drawn.
      /// </summary>
      void generateLinearDimensionForSegNextToFakeSegOrCustomFillet(
         IList<SegmentInfo> allSegments, int ii, int segNumberForReferences,
         IList<Curve> centerlinesInSamePlane, Transform segmentIsometric2ViewPlane,
         double segmentLengthDimensionsOffset,
         bool addHalfOfDiameterToOffset, bool keepTextOutside, bool justText,
         ElementId refLinesGStyleId, ref IList<GeometryObject> allGraphics)
      {
         // Comes back sorted by ascending parameter value. An empty list means the loop never runs
         // and nothing is drawn.
         var allConstraintsWithText = getAllConstraintsAndTextsForSegNearFakeSeg(allSegments[ii].segmentNumber);

         // Extra offset used when a single constraint measures to the exterior of a neighbouring
         // fake segment or fillet that has its own text. It keeps this dimension clear of that
         // text and keeps its value for later iterations.
         double miscToAvoidOverlap = 0.0;
         for (int kk = 0; kk < allConstraintsWithText.Count; ++kk)
         {
            Line refStart = null, refEnd = null;
            // The previous neighbour is inspected only when ii is 2 or more. For ii of 0 or 1 the
            // start reference comes from the wrapper.
            if (ii - 1 > 0)
            {
               if (allSegments[ii - 1].type == SegmentType.fakeSegment || allSegments[ii - 1].type == SegmentType.customFillet)
               {
                  // End reference type index 0 is the segment's start end. A fake segment
                  // neighbour uses the arc-radius based line, and a custom fillet neighbour uses
                  // the fillet variant.
                  if (allSegments[ii - 1].type == SegmentType.fakeSegment)
                     refStart = getRefLineForSegNextToFakeSeg(allSegments, ii, true, allSegments[ii].upDirection,
                        allConstraintsWithText[kk].Item1.GetSegmentEndReferenceType(0));
                  else
                     refStart = getRefLineForSegNextToCustomFillet(allSegments, ii, segNumberForReferences, centerlinesInSamePlane, true, allSegments[ii].upDirection,
                        allConstraintsWithText[kk].Item1.GetSegmentEndReferenceType(0));

                  // The overlap offset is applied only when exactly one constraint exists and it
                  // measures from the exterior side.
                  if (allConstraintsWithText.Count == 1 && allConstraintsWithText[kk].Item1.GetSegmentEndReferenceType(0) == RebarShapeSegmentEndReferenceType.Exterior)
                  {
                     var fakeSegInfo = allSegments[ii - 1];
                     // Computes the neighbour's text into the local fakeSegInfo only to learn
                     // whether that neighbour will show a label.
                     computeTextString(ref fakeSegInfo);

                     if (fakeSegInfo.content != null)
                        miscToAvoidOverlap = segmentLengthDimensionsOffset + (addHalfOfDiameterToOffset ? m_barDiameter / 2.0 : 0.0);
                  }
               }
               else
                  refStart = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(segNumberForReferences, true, centerlinesInSamePlane,
                     m_centerlinesPlaneNormal, m_barDiameter, m_outOfPlaneBendDiameter, m_hookAtStart, m_hookAtEnd) as Line;
            }
            else
               refStart = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(segNumberForReferences, true, centerlinesInSamePlane,
                  m_centerlinesPlaneNormal, m_barDiameter, m_outOfPlaneBendDiameter, m_hookAtStart, m_hookAtEnd) as Line;

            // The next neighbour is inspected only when ii + 1 is not the last index. Otherwise
            // the wrapper's end reference line is used.
            if (ii + 1 < allSegments.Count - 1)
            {
               if (allSegments[ii + 1].type == SegmentType.fakeSegment || allSegments[ii + 1].type == SegmentType.customFillet)
               {
                  // Mirrors the start logic, but uses end reference type index 1 and bAtStart
                  // false.
                  if (allSegments[ii + 1].type == SegmentType.fakeSegment)
                     refEnd = getRefLineForSegNextToFakeSeg(allSegments, ii, false, allSegments[ii].upDirection,
                        allConstraintsWithText[kk].Item1.GetSegmentEndReferenceType(1));
                  else
                     refEnd = getRefLineForSegNextToCustomFillet(allSegments, ii, segNumberForReferences, centerlinesInSamePlane, false, allSegments[ii].upDirection,
                        allConstraintsWithText[kk].Item1.GetSegmentEndReferenceType(1));

                  if (allConstraintsWithText.Count == 1 && allConstraintsWithText[kk].Item1.GetSegmentEndReferenceType(1) == RebarShapeSegmentEndReferenceType.Exterior)
                  {
                     var fakeSegInfo = allSegments[ii + 1];
                     computeTextString(ref fakeSegInfo);

                     if (fakeSegInfo.content != null)
                        miscToAvoidOverlap = segmentLengthDimensionsOffset + (addHalfOfDiameterToOffset ? m_barDiameter / 2.0 : 0.0);
                  }
               }
               else
                  refEnd = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(segNumberForReferences, false, centerlinesInSamePlane,
                     m_centerlinesPlaneNormal, m_barDiameter, m_outOfPlaneBendDiameter, m_hookAtStart, m_hookAtEnd) as Line;
            }
            else
               refEnd = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(segNumberForReferences, false, centerlinesInSamePlane,
                  m_centerlinesPlaneNormal, m_barDiameter, m_outOfPlaneBendDiameter, m_hookAtStart, m_hookAtEnd) as Line;

            // Example: a base of 2 plus a misc of 2.5 gives 4.5. For kk = 2 with a text height
            // plus offset of 0.3, this becomes 4.5 + 0.6 = 5.1.
            double finalOffset = segmentLengthDimensionsOffset + miscToAvoidOverlap;
            if (kk != 0)
               finalOffset += kk * getTextHeightPlusOffset();
            string content = allConstraintsWithText[kk].Item3;
            string contentAlternateUnits = allConstraintsWithText[kk].Item4;

            // When the dimension type puts alternate units to the right, they are appended to the
            // main text with a space and cleared, so they are not drawn a second time.
            if (m_dimType != null && contentAlternateUnits != ""
               && m_dimType.AlternateUnits == AlternateUnits.Right)
            {
               content += (" " + contentAlternateUnits);
               contentAlternateUnits = "";
            }

            generateLinearDimension(refStart, refEnd, allSegments[ii].curve, content, contentAlternateUnits, finalOffset,
               addHalfOfDiameterToOffset, keepTextOutside, justText, allSegments[ii].upDirection, segmentIsometric2ViewPlane, refLinesGStyleId, ref allGraphics);

            // In text-only mode every constraint would land at the same text position, so only the
            // first is drawn.
            if (justText)
               return; // because rest of constraints will fall on same text string location  
         }
      }

      /// <summary>
      /// Builds a short reference line at the segment's start or end, perpendicular to the segment
      /// within the centerline plane and oriented along offsetDir. For Straight references it is
      /// centred on the segment end. Otherwise it is shifted toward the neighbouring fake arc by
      /// that arc's radius plus half a bar diameter.
      /// </summary>
      Line getRefLineForSegNextToFakeSeg(IList<SegmentInfo> allSegments, int ii, bool bAtStart, XYZ offsetDir,
         RebarShapeSegmentEndReferenceType refType)
      {
         // Normalized parameter 0 or 1 gives the end point as Origin and the tangent as BasisX.
         var segIsom = allSegments[ii].curve.ComputeDerivatives(bAtStart ? 0 : 1, true);
         XYZ segCenter = segIsom.Origin;
         // At the start the tangent is reversed, and at the end it is kept, so this vector points
         // from the segment end toward the neighbouring fake segment.
         XYZ dirToInside = (segIsom.BasisX * (bAtStart ? -1 : 1)).Normalize();
         // Perpendicular to the tangent in the centerline plane. It is flipped when it does not
         // point clearly along offsetDir, so both reference lines share one orientation.
         XYZ refLineDir = dirToInside.CrossProduct(m_centerlinesPlaneNormal).Normalize();
         if (MathUtils.isLessOrAlmostEqualThan(refLineDir.DotProduct(offsetDir), 0))
            refLineDir *= -1;

         double length = m_barDiameter;
         // A bar diameter at or under the short-curve tolerance would make Line.CreateBound fail,
         // so the length is lifted just above the tolerance.
         if (MathUtils.isLessOrAlmostEqualThan(length, m_doc.Application.ShortCurveTolerance))
            length = m_doc.Application.ShortCurveTolerance * 1.1;

         if (refType == RebarShapeSegmentEndReferenceType.Straight)
            return Line.CreateBound(segCenter + refLineDir * length / 2.0, segCenter - refLineDir * length / 2.0);

         // measuring from start or end of fake segment which is an arc, so consider its radius
         Arc fakeSeg = bAtStart ? allSegments[ii - 1].curve as Arc : allSegments[ii + 1].curve as Arc;
         // The neighbour at ii - 1 or ii + 1 must be an Arc here, because its radius sets the
         // measuring point.
         double bendRadius = fakeSeg.Radius;

         // Example: a radius of 3 and a diameter of 1 move the centre 3.5 toward the neighbour
         // before the line is built.
         segCenter = segCenter + dirToInside * bendRadius + dirToInside * m_barDiameter / 2;
         return Line.CreateBound(segCenter + refLineDir * length / 2.0, segCenter - refLineDir * length / 2.0);
      }

      /// <summary>
      /// Same construction as the fake-segment variant for Straight references. Every other
      /// reference type is taken from the wrapper for segNumberForReferences and the given end.
      /// </summary>
      Line getRefLineForSegNextToCustomFillet(IList<SegmentInfo> allSegments, int ii, int segNumberForReferences,
         IList<Curve> centerlinesInSamePlane, bool bAtStart, XYZ offsetDir, RebarShapeSegmentEndReferenceType refType)
      {
         var segIsom = allSegments[ii].curve.ComputeDerivatives(bAtStart ? 0 : 1, true);
         XYZ segCenter = segIsom.Origin;
         XYZ dirToInside = (segIsom.BasisX * (bAtStart ? -1 : 1)).Normalize();
         XYZ refLineDir = dirToInside.CrossProduct(m_centerlinesPlaneNormal).Normalize();
         if (MathUtils.isLessOrAlmostEqualThan(refLineDir.DotProduct(offsetDir), 0))
            refLineDir *= -1;

         double length = m_barDiameter;
         if (MathUtils.isLessOrAlmostEqualThan(length, m_doc.Application.ShortCurveTolerance))
            length = m_doc.Application.ShortCurveTolerance * 1.1;

         if (refType == RebarShapeSegmentEndReferenceType.Straight)
            return Line.CreateBound(segCenter + refLineDir * length / 2.0, segCenter - refLineDir * length / 2.0);
         else
            return ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(segNumberForReferences, bAtStart,
               centerlinesInSamePlane, m_centerlinesPlaneNormal, m_barDiameter, m_outOfPlaneBendDiameter, m_hookAtStart, m_hookAtEnd) as Line;
      }

      /// <summary>
      /// Returns tuples of (constraint, parameter value, formatted text, alternate-unit text) for
      /// each segment-length constraint on the segment, in ascending value order. It returns an
      /// empty list when the shape is not defined by segments, the number is out of range, or the
      /// segment is null.
      /// </summary>
      private IList<Tuple<RebarShapeConstraintSegmentLength, double, string, string>> getAllConstraintsAndTextsForSegNearFakeSeg(int segmentNumber)
      {
         IList<Tuple<RebarShapeConstraintSegmentLength, double, string, string>> allConstraintsWithText
            = new List<Tuple<RebarShapeConstraintSegmentLength, double, string, string>>();

         RebarShapeDefinitionBySegments shapeBySegments = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
         if (shapeBySegments == null || segmentNumber >= shapeBySegments.NumberOfSegments)
            return allConstraintsWithText;

         // For a multiplanar duplicate with a start connector the numbering is mirrored. Example:
         // with 5 segments, number 1 maps to 5 - 1 - 1 = 3.
         if (isMultiplanarDuplicateWithConnectorAtStart())
            segmentNumber = shapeBySegments.NumberOfSegments - segmentNumber - 1;

         RebarShapeSegment segM = shapeBySegments.GetSegment(segmentNumber);
         if (segM == null)
            return allConstraintsWithText;

         IList<RebarShapeConstraint> allCons = segM.GetConstraints();

         foreach (RebarShapeConstraint item in allCons)
         {
            RebarShapeConstraintSegmentLength cons = item as RebarShapeConstraintSegmentLength;
            if (cons != null)
            {
               ElementId paramId = cons.GetParamId();
               // Parameter values are read from the host of the first subelement, so m_subElems
               // needs at least one entry.
               Element hostElement = m_doc.GetElement(m_subElems[0].ElementId);
               double dParamValue = (ReinfUtilitiesWrapper.GetParameterValueAtIndex(hostElement, RebarUtils.getValidSubelementKey(m_subElems[0].SubelementKey, hostElement), paramId) as DoubleParameterValue).Value;

               string contentString = "";
               string contentStringAlternateUnits = "";
               // The four false flags are passed unchanged. The formatted main and alternate-unit
               // strings come back through the out parameters.
               getParameterValueFormated(out contentString, out contentStringAlternateUnits, paramId, false, false, false, false);

               // insert such that all constraints are in ascending order of parameter value
               bool bInserted = false;
               // Inserts before the first entry whose value is greater than or almost equal to the
               // new one. Example: existing values 2 and 5 with a new 5 give 2, new 5, old 5.
               for (int jj = 0; jj < allConstraintsWithText.Count; ++jj)
               {
                  if (MathUtils.isGreaterThanOrAlmostEqual(allConstraintsWithText[jj].Item2, dParamValue))
                  {
                     Tuple<RebarShapeConstraintSegmentLength, double, string, string> temp
                        = new Tuple<RebarShapeConstraintSegmentLength, double, string, string>(cons, dParamValue, contentString, contentStringAlternateUnits);

                     allConstraintsWithText.Insert(jj, temp);
                     bInserted = true;
                     break;
                  }
               }
               // Values larger than every existing entry go to the end.
               if (!bInserted)
                  allConstraintsWithText.Add(new Tuple<RebarShapeConstraintSegmentLength, double, string, string>(cons, dParamValue, contentString, contentStringAlternateUnits));
            }
         }

         return allConstraintsWithText;
      }

      /// <summary>
      /// Creates one linear dimension between two reference lines along dimLine. The references are
      /// moved into the view plane, and the dimension line is offset perpendicular to the segment
      /// before it is moved there too. The resulting graphics are moved back to segment space and
      /// appended to allGraphics, together with the reference lines when
      /// m_showRefsForSegmentLengths is set.
      /// </summary>
      void generateLinearDimension(Line refStart, Line refEnd, Curve dimLine, string content, string contentAlternateUnits,
         double dimOffset, bool addHalfOfDiameterToOffset, bool keepTextOutside, bool justText, XYZ upDir, Transform segmentIsometric2ViewPlane,
         ElementId refLinesGStyleId, ref IList<GeometryObject> allGraphics)
      {
         if (refStart == null || refEnd == null)
            return; // some constraints (arc, for example) have no ref lines

         IList<Line> refs = new List<Line>();
         // The references are handed to dimension creation in view-plane coordinates.
         refs.Add(refStart.CreateTransformed(segmentIsometric2ViewPlane) as Line);
         refs.Add(refEnd.CreateTransformed(segmentIsometric2ViewPlane) as Line);

         // The sign makes the offset go toward upDir, measured along the start reference line's
         // direction.
         int direction = upDir.DotProduct(refStart.Direction) > 0 ? 1 : -1;
         // Example: dimOffset 2, bar diameter 1 and half-diameter on, with direction -1, give an
         // offset of -2.5.
         double offset = direction * (dimOffset + (addHalfOfDiameterToOffset ? m_barDiameter / 2.0 : 0.0));
         // When the text would read toward the bar, the line moves out by one more text height so
         // the text does not cover the bar.
         if (!keepTextOutside && !justText)
         {
            if (isDimesionTextOrientedToInside((dimLine as Line).Direction.Normalize(), upDir))
               offset += getTextHeightPlusOffset() * direction;
         }
         // Moving along the reference line direction keeps the dimension line parallel to the
         // segment.
         Transform tt = Transform.CreateTranslation(refStart.Direction.Normalize() * offset);

         Line dimLineT = dimLine.CreateTransformed(tt) as Line;
         // The offset is applied in segment space first and only then mapped to the view plane, so
         // it follows the segment's own perpendicular.
         dimLineT = MathUtils.TransformCurve(dimLineT, segmentIsometric2ViewPlane) as Line;
         IList<string> contentList = new List<string>();
         contentList.Add(content);

         var dimG = ReinforcementUtilities.BendingDetailInternals.CreateLinearDimension(m_view, m_dimType, refs, dimLineT, contentList);
         if (dimG != null)
         {
            // If transforming reversed the reference direction, the sign is flipped so
            // AlterDimensionGraphics gets the true outward direction.
            if (MathUtils.isStrictlyLessThan(refStart.Direction.DotProduct(refs[0].Direction), 0)) // rare yes, but should check for completion sake
               direction *= -1;
            BendingDetailInternals.AlterDimensionGraphics(keepTextOutside || justText, dimLineT, refs[0].Direction.Normalize() * direction, content, contentAlternateUnits, m_doc,
               m_modelToSheetScale, justText, dimG);

            // Graphics were built in view-plane space and are returned to segment space with the
            // inverse transform.
            BendingDetailInternals.TransformGNode(segmentIsometric2ViewPlane.Inverse, dimG);
            allGraphics.Add(dimG);
         }

         // The reference lines are shown with the given graphics style only when that option is
         // on. Otherwise they are used just for building the dimension.
         if (m_showRefsForSegmentLengths)
         {
            (refs[0] as GeometryObject).Visibility = Visibility.Visible;
            (refs[0] as Curve).SetGraphicsStyleId(refLinesGStyleId);
            (refs[1] as GeometryObject).Visibility = Visibility.Visible;
            (refs[1] as Curve).SetGraphicsStyleId(refLinesGStyleId);

            BendingDetailInternals.TransformGNode(segmentIsometric2ViewPlane.Inverse, refs[0]);
            BendingDetailInternals.TransformGNode(segmentIsometric2ViewPlane.Inverse, refs[1]);

            allGraphics.Add(refs[0]);
            allGraphics.Add(refs[1]);
         }
      }

      /// <summary>
      /// Works out on which side of a dimension line its text is drawn in the current view. Returns
      /// true when that side points against outsideDirection.
      /// </summary>
      bool isDimesionTextOrientedToInside(XYZ dimLineDir, XYZ outsideDirection)
      {
         XYZ dimLineTextDir = null;
         XYZ viewNorm = m_viewNorm, viewDir = m_viewYdir;
         // Starts with the in-view perpendicular to the dimension line and flips it below
         // according to the dimension type's alignment rules.
         dimLineTextDir = m_viewNorm.CrossProduct(dimLineDir);

         XYZ dimensionLineInView = MathUtils.vecDecompose(dimLineDir, viewNorm);
         XYZ planeDirToInCurveInView = MathUtils.vecDecompose(dimLineTextDir, viewNorm);

         // The parallel test is done on the dimension line after it is decomposed with respect to
         // the view normal, compared with the view Y axis.
         bool parallelInView = MathUtils.IsParallelTo(dimensionLineInView, viewDir);

         if (parallelInView)
         {
            // with parallel option, text runs along dim line, so we can orient text up or down depending 
            // on closes match with view x-axis (use Y axis for perp option)
            double matchXView = planeDirToInCurveInView.DotProduct(m_viewXdir);
            Parameter p = (m_dimType as Element).GetParameter(ParameterTypeId.TextAlignment);
            // A missing TextAlignment parameter counts as 1. Values 2, 4 and 5 flip the direction
            // when it points toward negative view X, and every other value flips it when it points
            // toward positive view X.
            switch (p == null ? 1 : p.AsInteger())
            {
               case 2:
               case 4:
               case 5:
                  if (matchXView < 0)
                     dimLineTextDir = dimLineTextDir * -1;
                  break;
               default:
                  if (matchXView > 0)
                     dimLineTextDir = dimLineTextDir * -1;
                  break;
            }
         }
         else
         {
            // For lines not parallel to view Y, the text side is made to point toward positive
            // view Y.
            if (planeDirToInCurveInView.DotProduct(viewDir) < 0)
               dimLineTextDir = dimLineTextDir * -1;
         }

         // A negative dot product means the text sits opposite the outside direction, which is the
         // inside.
         if (dimLineTextDir.DotProduct(outsideDirection) < 0)
            return true;

         return false;
      }

      /// <summary>
      /// Rotates start and end hooks that lie out of curvesNormal's plane, turning them about the
      /// adjacent segment's tangent at the joint into that plane. Hook curves are taken to sit at
      /// indices 0–1 and at the last two indices. The result copies m_curves with those entries
      /// replaced, or returns m_curves itself when neither the first start curve nor the last end
      /// curve was rotated.
      /// </summary>
      private IList<Curve> getCenterlinesWithHookInSamePlane(IList<Curve> curves, XYZ curvesNormal,
         ElementId m_hookAtStart, ElementId m_hookAtEnd, Autodesk.Revit.DB.Structure.RebarShapeMultiplanarDefinition multiplanar)
      {
         Curve arcHook0Start = null, arcHook1Start = null;
         // ignore connectors on multiplanars. modifying these insetad create discpanity in the overall shape,
         // wherein one would be fixed and other not. so let's just produce the constraints for 2d in that case
         bool bDoAtStart = true, bDoAtEnd = true;
         // A duplicate shape disables the end hook. Without a duplicate, a start or end connector
         // disables the hook on that side.
         if (multiplanar != null)
         {
            if (multiplanar.IsDuplicateShapePresent)
               bDoAtEnd = false;
            if (!multiplanar.IsDuplicateShapePresent && multiplanar.IsStartConnectorPresent)
               bDoAtStart = false;
            if (!multiplanar.IsDuplicateShapePresent && multiplanar.IsEndConnectorPresent)
               bDoAtEnd = false;
         }

         if (m_hookAtStart != ElementId.InvalidElementId & bDoAtStart)
         {
            Arc arc = curves[1] as Arc;
            // Rotation happens only when IsParallelApproxTo returns 0 for the hook arc normal
            // against the plane normal.
            if (MathUtils.IsParallelApproxTo(arc.Normal, curvesNormal) == 0)
            {
               var segIsom = curves[2].ComputeDerivatives(0, true);
               XYZ tanInSegMid = segIsom.BasisX;
               XYZ centInSegMid = segIsom.Origin;
               // The angle from the arc normal to the plane normal is measured about the tangent
               // at the first segment's start. Rotating about that point keeps the hook attached
               // to the bar.
               double angle = arc.Normal.AngleOnPlaneTo(curvesNormal, tanInSegMid.Normalize());
               Transform tt = Transform.CreateRotationAtPoint(tanInSegMid, angle, centInSegMid);
               arcHook0Start = curves[0].CreateTransformed(tt);
               arcHook1Start = curves[1].CreateTransformed(tt);
            }
         }

         Curve arcHook0End = null, arcHook1End = null;
         if (m_hookAtEnd != ElementId.InvalidElementId & bDoAtEnd)
         {
            Arc arc = curves[curves.Count - 2] as Arc;
            if (MathUtils.IsParallelApproxTo(arc.Normal, curvesNormal) == 0)
            {
               // For the end hook the tangent and origin are taken at the end of the last non-hook
               // segment.
               var segIsom = curves[curves.Count - 3].ComputeDerivatives(1, true);
               XYZ tanInSegMid = segIsom.BasisX;
               XYZ centInSegMid = segIsom.Origin;
               double angle = arc.Normal.AngleOnPlaneTo(curvesNormal, tanInSegMid.Normalize());
               Transform tt = Transform.CreateRotationAtPoint(tanInSegMid, angle, centInSegMid);
               arcHook1End = curves[curves.Count - 1].CreateTransformed(tt);
               arcHook0End = curves[curves.Count - 2].CreateTransformed(tt);
            }
         }

         if (arcHook0Start == null && arcHook1End == null)
            return m_curves;

         IList<Curve> newCurves = new List<Curve>();
         for (int ii = 0; ii < m_curves.Count; ++ii)
         {
            if (ii == 0 && arcHook0Start != null)
               newCurves.Add(arcHook0Start);
            else if (ii == 1 && arcHook1Start != null)
               newCurves.Add(arcHook1Start);
            else if (ii == m_curves.Count - 1 && arcHook1End != null)
               newCurves.Add(arcHook1End);
            else if (ii == m_curves.Count - 2 && arcHook0End != null)
               newCurves.Add(arcHook0End);
            else
               newCurves.Add(m_curves[ii]);
         }

         return newCurves;
      }

      /// <summary>
      /// Treats a vertex as a custom fillet when it carries at least one constraint of any kind.
      /// Returns false when the shape is not by segments, the index is out of range, or the vertex
      /// is null.
      /// </summary>
      bool isCustomFillet(int segmentNumber)
      {
         RebarShapeDefinitionBySegments shapeBySegments = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
         if (shapeBySegments == null || segmentNumber >= shapeBySegments.NumberOfSegments)
            return false;

         RebarShapeVertex vertex = shapeBySegments.GetVertex(segmentNumber);
         if (vertex == null)
            return false;

         return vertex.GetConstraints().Count > 0; // for now, exiting if at least one constraint, even if only grip
      }

      /// <summary>
      /// True only when a multiplanar definition exists with both a start connector and a duplicate
      /// shape. This case drives the mirrored segment numbering above.
      /// </summary>
      bool isMultiplanarDuplicateWithConnectorAtStart()
      {
         RebarShapeMultiplanarDefinition multiplanar = m_rebarShape.GetMultiplanarDefinition();
         if (multiplanar == null)
            return false;

         return multiplanar.IsStartConnectorPresent && multiplanar.IsDuplicateShapePresent;
      }

      /// <summary>
      /// Gives the text anchor at a segment's mid-parameter, a base direction along its projected
      /// tangent, and an up direction perpendicular to it in the view. It then flips upDir by
      /// segment type. The checks run in order: multiplanar pieces, single segment, arc, first
      /// segment, regular segments, then fillets and lapped overlaps. Each branch returns, so the
      /// first match wins.
      /// </summary>
      void computeTextDirections(IList<SegmentInfo> allSegments, int ii, bool hasStartConnector,
         out XYZ position, out XYZ baseDir, out XYZ upDir)
      {
         position = new XYZ();
         baseDir = new XYZ();
         upDir = new XYZ();

         Curve curve = allSegments[ii].curve;
         Transform tt = curve.ComputeDerivatives(.5, true);
         position = tt.Origin;

         // The tangent is projected onto the view plane so the text follows the segment as it
         // appears on screen.
         baseDir = MathUtils.projectVectorOnPlane(tt.BasisX, m_viewNorm, m_viewCenter).Normalize();
         upDir = baseDir.CrossProduct(m_viewNorm).Normalize();

         if (allSegments[ii].type == SegmentType.multiplanarStart ||
            allSegments[ii].type == SegmentType.multiplanarEnd ||
            allSegments[ii].type == SegmentType.multiplanarConnector)
         {
            // since these segments are zero length, we'll have to rely on its neighbor end to tell us indirection of text
            Curve neigborCurve = allSegments[allSegments[ii].type == SegmentType.multiplanarStart ? ii + 1 : ii - 1].curve;
            var neigSegIsom = neigborCurve.ComputeDerivatives(allSegments[ii].type == SegmentType.multiplanarStart ? 0 : 1, true);

            // In isometric display, upDir is flipped only when it points away from the neighbour
            // direction.
            if (m_show3dBarsAsIsometric)
            {
               XYZ dirToInside = allSegments[ii].type == SegmentType.multiplanarStart ? -neigSegIsom.BasisX.Normalize() : neigSegIsom.BasisX.Normalize();
               if (dirToInside.DotProduct(upDir) < 0)
               {
                  upDir = upDir * -1;
                  return;
               }
            }
            else // here, ignore isometric view and use shape view
            {
               // In shape view, upDir follows the neighbour tangent. The anchor is pushed out by
               // the radius of the adjacent bend, which must be an Arc in m_curves.
               upDir = allSegments[ii].type == SegmentType.multiplanarStart ? -neigSegIsom.BasisX.Normalize() : neigSegIsom.BasisX.Normalize();
               baseDir = m_centerlinesPlaneNormal.CrossProduct(upDir).Normalize();
               int offset = allSegments[ii].curveIdx;
               if (allSegments[ii].type == SegmentType.multiplanarStart)
                  ++offset;
               else
                  --offset;
               position = neigSegIsom.Origin + upDir * (m_curves[offset] as Arc).Radius;
            }

            return; // we don't want any modification below here
         }

         // A lone straight segment has text reading toward positive view Y. When it is
         // perpendicular to Y, it reads toward positive view X.
         if (allSegments.Count == 1 && allSegments[0].type == SegmentType.segment)
         {
            double refDir = upDir.DotProduct(m_viewYdir);
            if (MathUtils.isStrictlyLessThan(refDir, 0))
               upDir = upDir * -1;
            if (MathUtils.AlmostEqual(refDir, 0))
            {
               refDir = upDir.DotProduct(m_viewXdir);
               if (MathUtils.isStrictlyLessThan(refDir, 0))
                  upDir = upDir * -1;
            }

            return; // done for single segments
         }

         if (allSegments[ii].type == SegmentType.arc)
         {
            // The vector runs from the arc centre to its midpoint, so upDir is made to point away
            // from the centre.
            XYZ dirToArcCenter = tt.Origin - (curve as Arc).Center;
            double refDir = upDir.DotProduct(dirToArcCenter);
            if (MathUtils.isStrictlyLessThan(refDir, 0))
               upDir = upDir * -1;

            return; // done for arc
         }

         // For the first segment, upDir is turned away from the next curve's direction. If no next
         // curve exists, it is turned toward the previous one.
         if ((allSegments[ii].segmentNumber == 0 && allSegments[ii].type == SegmentType.segment)
            || (allSegments[ii].segmentNumber == 0 && allSegments[ii].type == SegmentType.multiplanarStart))
         {
            int offset = allSegments[ii].curveIdx + 1;
            // if we'll go with plus 180 we'll have gnode directions all swimming upside down
            if (m_curves.Count > offset)
            {
               Transform neigSeg = m_curves[offset].ComputeDerivatives(.5, true);
               XYZ neigSegBaseDir = MathUtils.projectVectorOnPlane(neigSeg.BasisX, m_viewNorm, m_viewCenter);

               double refDir = upDir.DotProduct(neigSegBaseDir);
               if (MathUtils.isStrictlyGreatherThan(refDir, 0))
                  upDir = upDir * -1;
            }
            else // it's last segment
            {
               offset = allSegments[ii].curveIdx - 1;
               Transform neigSeg = m_curves[offset].ComputeDerivatives(.5, true);
               XYZ neigSegBaseDir = MathUtils.projectVectorOnPlane(neigSeg.BasisX, m_viewNorm, m_viewCenter);

               double refDir = upDir.DotProduct(neigSegBaseDir);
               if (MathUtils.isStrictlyLessThan(refDir, 0))
                  upDir = upDir * -1;
            }

            // A start connector reverses the result for plain segments.
            if (allSegments[ii].type == SegmentType.segment & hasStartConnector)
               upDir = upDir * -1;
            return; // done  
         }

         if (allSegments[ii].type == SegmentType.segment // if there's only 1 segment + neighbor stuff
            || allSegments[ii].type == SegmentType.fakeSegment
            || allSegments[ii].type == SegmentType.multiplanarConnector
            || allSegments[ii].type == SegmentType.multiplanarEnd)
         {
            // Needs ii of 1 or more. It compares the previous segment's up direction with this
            // base direction, and the previous tangent with this up direction. upDir flips when
            // both agree or both disagree, so consecutive labels stay on a consistent side.
            double matchBaseDir = allSegments[ii - 1].upDirection.DotProduct(baseDir);
            bool bMatchingSegBase = MathUtils.isStrictlyGreatherThan(matchBaseDir, 0);

            Transform neigSeg = allSegments[ii - 1].curve.ComputeDerivatives(.5, true);
            XYZ neigSegBaseDir = MathUtils.projectVectorOnPlane(neigSeg.BasisX, m_viewNorm, m_viewCenter);

            matchBaseDir = neigSegBaseDir.DotProduct(upDir);
            bool bBaseSegVsNeigSegMatched = MathUtils.isStrictlyGreatherThan(matchBaseDir, 0);

            if (bMatchingSegBase)
            {
               if (bBaseSegVsNeigSegMatched)
                  upDir = upDir * -1;
            }
            else
            {
               if (!bBaseSegVsNeigSegMatched)
                  upDir = upDir * -1;
            }

            if (hasStartConnector)
            {
               if (allSegments[ii].type == SegmentType.segment ||
                   allSegments[ii].type == SegmentType.fakeSegment)
                  upDir = upDir * -1;
            }

            return; // done for end or other regular segments
         }

         if (allSegments[ii].type == SegmentType.customFillet || allSegments[ii].type == SegmentType.lappedCircleOverlap)
         {
            // for now it's always going to be segment corners, so make text reading from inside
            Arc arce = allSegments[ii].curve as Arc;
            // Fillet and lapped-overlap text points radially outward from the arc centre through
            // the midpoint.
            upDir = (position - arce.Center).Normalize();
            return ; // done for fillets and lapped circles
         }
      }
   }
}
