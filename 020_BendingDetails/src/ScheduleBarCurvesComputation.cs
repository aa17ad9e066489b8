/*
 * Computes the curves that draw one rebar's bent shape inside a schedule cell of a given width and
 * height. ComputeScaledCurves reads the first schedule item's element and subelement and gets its
 * family curves. It may turn them 90° so the longer side runs along X, picks a uniform or a
 * per-axis scaling transform, and scales the curves while lengthening pieces that would drop below
 * a minimum length. It then inserts fillet arcs and re-adds hooks at the scaled size. Arc bars are
 * then reoriented, an optional isometric rotation is applied, and a last uniform scale is applied
 * if the drawing still overflows the cell. The private helpers edit one shared curve list in
 * place, and ConnectChainOfCurves re-joins that chain whenever a piece changed length or position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ReinforcementUtilities;

namespace BendingDetails
{
   /// <summary>
   /// Stateless helpers; ComputeScaledCurves is the entry point and every other member is private
   /// and works on the curve list it passes down.
   /// </summary>
   public static class ScheduleBarCurvesComputation
   {
      /// <summary>
      ///    Compute scaled curves to get an aggregate of bars in a BAS schedule.
      /// </summary>
      internal static IList<Curve> ComputeScaledCurves(CustomFieldOneRowData options, Document doc, double cellWidth, double cellHeight, bool show3dBarsAsIsometric, out bool almostClosedContour, out double scalingFactor, out Transform rotation3DTrf, out Transform rotAt90ToFitScheduleCell)
      {
         // Out values are assigned first because the method can return early when no rebar shape
         // is found.
         rotAt90ToFitScheduleCell = Transform.Identity;
         rotation3DTrf = Transform.Identity;
         scalingFactor = 1;

         IEnumerable<ScheduleItem> scheduleItems = options.GetScheduleItems();
         IList<Curve> scaledCurves = new List<Curve>();
         almostClosedContour = false;

         // Only the first schedule item is used to pick the bar; Enumerable.First throws if the
         // item sequence is empty.
         Element reinforcementElement = BendDetailScheduleFieldServer.GetElementFromScheduleItem(scheduleItems.First(), doc);
         // The key of that first item becomes the subelement index used by every wrapper call
         // below.
         int subElemIdx = RebarUtils.getValidSubelementKey(scheduleItems.First().SubelementKey, reinforcementElement);

         // Without a rebar shape there is nothing to draw, and the caller gets an empty list
         // rather than null.
         RebarShape rebarShape = doc.GetElement(ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(reinforcementElement, subElemIdx)) as RebarShape;
         if (rebarShape == null)
            return scaledCurves;

         // The cell spans from the origin to (cellWidth, cellHeight); only its centre is used, as
         // the pivot of the isometric rotation. A 200 by 100 cell gives the pivot (100, 50, 0).
         XYZ cellMinCorner = XYZ.Zero;
         XYZ cellMaxCorner = new XYZ(cellWidth, cellHeight, 0);

         // Index 0 is the start end and index 1 the end end; an end counts as hooked when its hook
         // id is valid.
         bool hasHookAtStart = ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinforcementElement, subElemIdx, 0) != ElementId.InvalidElementId;
         bool hasHookAtEnd = ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinforcementElement, subElemIdx, 1) != ElementId.InvalidElementId;
         // For bars where RebarUtils.isRebarFreeFromKeepStraight holds, both flags are cleared, so
         // hooks are neither added nor treated as special ends anywhere below.
         if (RebarUtils.isRebarFreeFromKeepStraight(reinforcementElement))
         {
            hasHookAtStart = false;
            hasHookAtEnd = false;
         }

         IList<Curve> barCurves = ReinfUtilitiesWrapper.GetReinforcementCurvesAsInFamily(reinforcementElement, true, RVTReinforcementFilletingOptions.UpdateShowingHooks, MultiplanarOption.IncludeOnlyPlanarCurves, subElemIdx);
         // Hooks are added at full size (factor 1) so the outline and the scaling computed next
         // include their extent.
         CalculateHooks(reinforcementElement, subElemIdx, ref barCurves, 1, hasHookAtStart, hasHookAtEnd);

         // ComputeOrientedOutline may rotate the items of barCurves in place and returns the
         // outline of the result.
         Outline barBoundingBox = ComputeOrientedOutline(reinforcementElement, subElemIdx, barCurves, rebarShape,
            cellWidth, cellHeight, out rotAt90ToFitScheduleCell);

         // The transform is uniform for most shapes and per axis only when ShouldScaleNonUniform
         // holds.
         Transform scalingTrf = ComputeScalingTrf(barBoundingBox, cellWidth, cellHeight, reinforcementElement, subElemIdx, barCurves);

         // Recompute curves from reinforceemnt element, if we rotated it, or recalculate hooks
         if (hasHookAtStart || hasHookAtEnd)
         {
            // Recompute curves
            barCurves = ReinfUtilitiesWrapper.GetReinforcementCurvesAsInFamily(reinforcementElement, true, RVTReinforcementFilletingOptions.UpdateShowingHooks, MultiplanarOption.IncludeOnlyPlanarCurves, subElemIdx);

            // Rotate curves
            if (!rotAt90ToFitScheduleCell.IsIdentity)
            {
               // The re-read curves have lost the in-place rotation applied while computing the
               // outline, so it is applied again. Without hooks the already rotated list is reused
               // as it is.
               for (int i = 0; i < barCurves.Count; i++)
                  barCurves[i] = barCurves[i].TransformCurve(rotAt90ToFitScheduleCell);
            }
         }

         // The closed-contour test runs on the unscaled curves, comparing the first start point
         // with the last end point.
         if (barCurves.Count > 1)
         {
            XYZ firstStart = barCurves[0].GetEndPoint(0);
            XYZ lastEnd = barCurves[barCurves.Count - 1].GetEndPoint(1);
            if ((firstStart - lastEnd).GetLength() < DebugUtils.GetClosedContourTolerance())
            {
               almostClosedContour = true;
            }
         }

         // Scale BarCurves and correct tiny segments:
         ScaleBarCurves(barCurves, scalingTrf, ref scaledCurves, doc.Application.ShortCurveTolerance);
         // Non-uniform shapes lengthen every short straight piece, while other shapes only
         // lengthen a free end piece. Hooked ends are lengthened inside CalculateHooks instead.
         if (ShouldScaleNonUniform(reinforcementElement, subElemIdx))
         {
            EnlargeSmallSegments(ref scaledCurves);
         }
         else
         {
            // Enlarge tiny segments
            if (!hasHookAtStart)
            {
               // The `as Line` cast yields null for an arc, and the enlarge helper then returns
               // null, so an arc end is left as it is.
               Line newFirstSegment = EnlargeSegmentAtStart(scaledCurves[0] as Line);
               if (newFirstSegment != null)
                  scaledCurves[0] = newFirstSegment;
            }
            if (!hasHookAtEnd)
            {
               Line newLastSegment = EnlargeSegmentAtEnd(scaledCurves[scaledCurves.Count - 1] as Line);
               if (newLastSegment != null)
                  scaledCurves[scaledCurves.Count - 1] = newLastSegment;
            }
         }

         // ** If it still fails, we can assume the bar cannot be drawn. 
         scalingFactor = Math.Min(scalingTrf.BasisX.X, scalingTrf.BasisY.Y); // After shortCurves correction, X and Y scale can be different
         // A copy is taken because CalculateFillets inserts arcs into the very list it receives.
         IList<Curve> unfilletedCurves = new List<Curve>(scaledCurves);
         // On success the returned list is the same object as scaledCurves, so scaledCurves
         // already holds the fillets.
         IList<Curve> curvesWithSegmentBetween = CalculateFillets(reinforcementElement, subElemIdx, scaledCurves, scalingFactor);
         if (curvesWithSegmentBetween == null)
         {
            // Try with fillet (number of diameter from sketch) 
            scaledCurves = CalculateFillets(reinforcementElement, subElemIdx, unfilletedCurves, scalingFactor);
            // A null result makes the whole method return null, so callers must handle null as
            // well as an empty list.
            if (scaledCurves == null)
               return null;
         }

         // For non-uniform shapes the factor is recomputed from the oriented outline, which
         // includes the full-size hooks. For example, an outline 40 by 10 in a cell 2 by 1 gives
         // min(0.05, 0.1) = 0.05. That factor then sizes the hooks added next.
         if (ShouldScaleNonUniform(reinforcementElement, subElemIdx))
         {
            double xWidth = barBoundingBox.getWidthInXY();
            double yHeight = barBoundingBox.getHeightInXY();
            double xScalingFactor = MathUtils.AlmostEqual(xWidth, 0) ? 1 : cellWidth / xWidth;
            double yScalingFactor = MathUtils.AlmostEqual(yHeight, 0) ? 1 : cellHeight / yHeight;

            // Update the XYZ scaling factor to the smaller one, for correct linestyle computation.
            scalingFactor = Math.Min(xScalingFactor, yScalingFactor);
         }

         // compute the hooks after the scaling
         CalculateHooks(reinforcementElement, subElemIdx, ref scaledCurves, scalingFactor, hasHookAtStart, hasHookAtEnd);

         // CalculateHooks clears the list when hooks cannot be built at all, and that empty list
         // is returned as is.
         if (scaledCurves.Count == 0)
            return scaledCurves;

         // If this is an ARC_BAR_SHAPE (shape 04) and we want it to fit nicely in the cell,
         // we need to do more work (a RebarShape rotation is not enough, since the rotation 
         // can only be a rotation in the plane of the arc...)
         if (RebarUtils.isArcBar(rebarShape))
         {
            // If it is a completely 3D bar, we ignore the new arc treatment
            if (!RebarUtils.Is3DBar(reinforcementElement, subElemIdx))
            {
               // The flag moves the arc index by two in adjustCurvesForArcBar, because a start
               // hook contributes a straight piece and an arc in front of the bar.
               adjustCurvesForArcBar(ref scaledCurves, ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinforcementElement, subElemIdx, 0) != ElementId.InvalidElementId);
            }
         }

         if (show3dBarsAsIsometric)
         {
            // The rotation pivots on the cell centre, and rotation3DTrf reports it to the caller.
            rotation3DTrf = RebarUtils.Get3DShapeRotation(reinforcementElement, subElemIdx, rebarShape, 0.5 * (cellMinCorner + cellMaxCorner));
            if (!rotation3DTrf.IsIdentity)
            {
               for (int i = 0; i < scaledCurves.Count; i++)
                  scaledCurves[i] = scaledCurves[i].CreateTransformed(rotation3DTrf);
            }
         }

         // Check if the curve fits into the cell
         if (!options.IsComputedGraphicsFittingIntoCell(scaledCurves.ToList<GeometryObject>(), out barBoundingBox))
         {
            // Compute unified scaling factor
            scalingTrf = GetUniformScalingTrf(barBoundingBox, cellWidth, cellHeight);
            // Recalculate the curve
            for (int i = 0; i < scaledCurves.Count; i++)
               scaledCurves[i] = scaledCurves[i].CreateTransformed(scalingTrf);
         }

         return scaledCurves;
      }

      /// <summary>
      /// Adds hooks to the given curves through AddHooksToCurves. It uses bend data whose diameters
      /// and hook lengths are multiplied by scalingFactor and whose bend radii come from the model
      /// diameter. If that fails, it retries with the element's own hook bend radius scaled, and a
      /// second failure clears the list. Afterwards the hooked end pieces are lengthened, and for
      /// straight 2D shapes the hook pairs are turned about the bar axis.
      /// </summary>
      private static void CalculateHooks(Element reinforcementElement, int barIndex, ref IList<Curve> scaledCurves, double scalingFactor, bool hasHookAtStart, bool hasHookAtEnd)
      {
         // With no hook at either end, the curves are returned untouched.
         if (!hasHookAtStart && !hasHookAtEnd)
            return;

         RebarBendData bendData = ReinfUtilitiesWrapper.GetBendDataAtIndex(reinforcementElement, barIndex);
         // The radius is model diameter × fillet ratio × 0.5 and is not multiplied by
         // scalingFactor, unlike the diameters. For example, a diameter of 0.04 with a ratio of 2
         // gives 0.04.
         double newBendRadius = ReinfUtilitiesWrapper.GetBendDataAtIndex(reinforcementElement, barIndex).BarModelDiameter * DebugUtils.GetFilletRatioFromBarDiameter() * 0.5;
         bendData.BarNominalDiameter *= scalingFactor;
         bendData.BarModelDiameter *= scalingFactor;
         bendData.BendRadius = newBendRadius;
         bendData.HookBendRadius = newBendRadius;

         // An end without a hook gets a zero hook angle, and an end with one gets its element hook
         // length scaled like the diameters.
         if (!hasHookAtStart)
            bendData.HookAngle0 = 0;
         if (!hasHookAtEnd)
            bendData.HookAngle1 = 0;
         if (hasHookAtStart)
            bendData.HookLength0 = ReinfUtilitiesWrapper.GetHookLengthAtIndex(reinforcementElement, barIndex, 0) * scalingFactor;
         if (hasHookAtEnd)
            bendData.HookLength1 = ReinfUtilitiesWrapper.GetHookLengthAtIndex(reinforcementElement, barIndex, 1) * scalingFactor;

         RebarShape shape = reinforcementElement.Document.GetElement(ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(reinforcementElement, barIndex)) as RebarShape;
         if (shape == null)
            return;

         Transform familyToModel = Transform.Identity;
         // For free-form bent elements, hooks are built in model space. The curves are mapped out
         // with familyToModel and back with its inverse afterwards.
         if (RebarUtils.IsFreeFormBentElement(reinforcementElement))
            familyToModel = RebarUtils.ComputeTransformBetweenFamilyAndModel(reinforcementElement, barIndex);

         bool isSimpleLine;
         if (!familyToModel.IsIdentity)
         {
            Transform modelToFamily = familyToModel.Inverse;
            IList<Curve> modelScaledCurves = new List<Curve>();
            // ToList makes a copy first, so the projection does not touch the list being read.
            scaledCurves.ToList().ForEach(curve => modelScaledCurves.Add(curve.CreateTransformed(familyToModel)));

            try
            {
               modelScaledCurves = ReinfUtilitiesWrapper.AddHooksToCurves(reinforcementElement.Document, modelScaledCurves, bendData, shape.GetMultiplanarDefinition());
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException)
            {
               // When DebugUtils.FailIfCannotCreateHook holds, the method returns with the curves
               // unhooked. It then also skips the end lengthening and hook rotation below.
               if (DebugUtils.FailIfCannotCreateHook())
                  return;

               // Try again with the hook default bend radius:
               RebarBendData defaultBendData = ReinfUtilitiesWrapper.GetBendDataAtIndex(reinforcementElement, barIndex);
               // The retry uses the element's hook bend radius scaled, for both the bend and the
               // hook radius.
               bendData.BendRadius = bendData.HookBendRadius = defaultBendData.HookBendRadius * scalingFactor;
               try
               {
                  // The first call threw before assigning, so modelScaledCurves still holds the
                  // transformed input here.
                  modelScaledCurves = ReinfUtilitiesWrapper.AddHooksToCurves(reinforcementElement.Document, modelScaledCurves, bendData, shape.GetMultiplanarDefinition());
               }
               catch (Autodesk.Revit.Exceptions.InvalidOperationException)
               {
                  // An empty list is how this failure reaches ComputeScaledCurves, which then
                  // returns it.
                  scaledCurves.Clear();
                  return;
               }
            }

            // The caller's list is refilled in family space with the hooked curves.
            scaledCurves.Clear();
            foreach (Curve curve in modelScaledCurves)
            {
               scaledCurves.Add(curve.CreateTransformed(modelToFamily));
            }
         }
         else
         {
            try
            {
               // Because the list is passed by ref, the reassignment replaces the caller's list
               // with the hooked one.
               scaledCurves = ReinfUtilitiesWrapper.AddHooksToCurves(reinforcementElement.Document, scaledCurves, bendData, shape.GetMultiplanarDefinition());
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException)
            {
               if (DebugUtils.FailIfCannotCreateHook())
                  return;

               // Try again with the hook default bend radius:
               RebarBendData defaultBendData = ReinfUtilitiesWrapper.GetBendDataAtIndex(reinforcementElement, barIndex);
               bendData.BendRadius = bendData.HookBendRadius = defaultBendData.HookBendRadius * scalingFactor;
               try
               {
                  scaledCurves = ReinfUtilitiesWrapper.AddHooksToCurves(reinforcementElement.Document, scaledCurves, bendData, shape.GetMultiplanarDefinition());
               }
               catch (Autodesk.Revit.Exceptions.InvalidOperationException)
               {
                  scaledCurves.Clear();
                  return;
               }
            }
         }

         // The first added fillet is the direction change at the end of the wire just before the hook.
         // We want to make this segment long enough to accommodate the hooks arcs...
         if (hasHookAtStart)
            scaledCurves[0] = EnlargeSegmentAtStart(scaledCurves[0] as Line);

         // The last added fillet is the direction change at the end of the wire just after the hook.
         // We want to make this segment long enough to accommodate the hooks arcs...
         if (hasHookAtEnd)
            scaledCurves[scaledCurves.Count - 1] = EnlargeSegmentAtEnd(scaledCurves[scaledCurves.Count - 1] as Line);

         // Only straight shapes that are not 3D get the hook-turning below; the caller handles 3D
         // later.
         isSimpleLine = shape.SimpleLine && !RebarUtils.Is3DBar(reinforcementElement, barIndex); // 3D handled after
         if (isSimpleLine)
         {
            // After hooking, index 0 is the start hook piece, index 1 its arc and index 2 the bar
            // itself (mirrored at the end). The derivative frame gives the point where the hook
            // joins and the bar tangent there, which serves as the rotation axis.
            Transform trfFromArc1 = hasHookAtStart ? scaledCurves[2].ComputeDerivatives(0, true) : null;
            Transform trfFromArc2 = hasHookAtEnd ? scaledCurves[scaledCurves.Count - 3].ComputeDerivatives(1, true) : null;

            double hookAngle0 = hasHookAtStart ? ReinfUtilitiesWrapper.GetHookRotationAngleAtIndexAtEnd(reinforcementElement, barIndex, 0) : 0;
            double hookAngle1 = hasHookAtEnd ? ReinfUtilitiesWrapper.GetHookRotationAngleAtIndexAtEnd(reinforcementElement, barIndex, 1) : 0;
            // Crossed hooks mean both angles are non-zero and one equals |π − other|. For example,
            // π/3 and 2π/3 qualify: the start turns by −π/3 and the end by −2π/3 + π = π/3.
            // Otherwise each end turns by minus its own angle.
            bool warpToCrossHooks = !MathUtils.AlmostEqual(hookAngle0, 0) && !MathUtils.AlmostEqual(hookAngle1, 0)
               && (MathUtils.AlmostEqual(hookAngle0, Math.Abs(Math.PI - hookAngle1)) || MathUtils.AlmostEqual(hookAngle1, Math.Abs(Math.PI - hookAngle0)));
            double angle1 = warpToCrossHooks ? (MathUtils.isStrictlyLessThan(hookAngle0, hookAngle1) ? -hookAngle0 : -hookAngle0 + Math.PI) : -hookAngle0;
            double angle2 = warpToCrossHooks ? (MathUtils.isStrictlyLessThan(hookAngle1, hookAngle0) ? -hookAngle1 : -hookAngle1 + Math.PI) : -hookAngle1;

            Transform rot1Trf = hasHookAtStart ? Transform.CreateRotationAtPoint(trfFromArc1.BasisX, angle1, trfFromArc1.Origin) : null;
            Transform rot2Trf = hasHookAtEnd ? Transform.CreateRotationAtPoint(trfFromArc2.BasisX, angle2, trfFromArc2.Origin) : null;

            // A hook pair, made of the straight piece and its arc, is turned only when its angle
            // is not near zero.
            if (hasHookAtStart && !MathUtils.AlmostEqual(hookAngle0, 0))
            {
               scaledCurves[0] = scaledCurves[0].TransformCurve(rot1Trf);
               scaledCurves[1] = scaledCurves[1].TransformCurve(rot1Trf);
            }

            if (hasHookAtEnd && !MathUtils.AlmostEqual(hookAngle1, 0))
            {
               scaledCurves[scaledCurves.Count - 1] = scaledCurves[scaledCurves.Count - 1].TransformCurve(rot2Trf);
               scaledCurves[scaledCurves.Count - 2] = scaledCurves[scaledCurves.Count - 2].TransformCurve(rot2Trf);
            }

            // FoundationMesh warping
            XYZ normalStart = null;
            // These normals stay null unless the element is free-form bent, which skips the
            // correction below.
            XYZ normalEnd = null;
            if (RebarUtils.IsFreeFormBentElement(reinforcementElement))
            {
               // For a non-Rebar element or one without a free-form accessor, the method returns
               // keeping the rotations already applied.
               if (!(reinforcementElement is Rebar bar))
                  return;

               RebarFreeFormAccessor rffa = bar.GetFreeFormAccessor();
               if (rffa == null)
                  return;

               if (hasHookAtStart)
                  normalStart = (scaledCurves[1] as Arc).Normal;
               if (hasHookAtEnd)
                  normalEnd = (scaledCurves[scaledCurves.Count - 2] as Arc).Normal;
            }

            // The hook pair is turned about the bar tangent by the angle from its arc normal to Z.
            // That angle is measured in the plane the two span. A normal already parallel to Z is
            // skipped, since its cross product with Z would be zero.
            if (normalStart != null && !MathUtils.IsParallelTo(normalStart, XYZ.BasisZ))
            {
               hookAngle0 = normalStart.AngleOnPlaneTo(XYZ.BasisZ, normalStart.CrossProduct(XYZ.BasisZ).Normalize());
               rot1Trf = Transform.CreateRotationAtPoint(trfFromArc1.BasisX, hookAngle0, trfFromArc1.Origin);
               scaledCurves[0] = scaledCurves[0].TransformCurve(rot1Trf);
               scaledCurves[1] = scaledCurves[1].TransformCurve(rot1Trf);
            }

            if (normalEnd != null && !MathUtils.IsParallelTo(normalEnd, XYZ.BasisZ))
            {
               hookAngle1 = normalEnd.AngleOnPlaneTo(XYZ.BasisZ, normalEnd.CrossProduct(XYZ.BasisZ).Normalize());
               rot2Trf = Transform.CreateRotationAtPoint(trfFromArc2.BasisX, hookAngle1, trfFromArc2.Origin);
               scaledCurves[scaledCurves.Count - 1] = scaledCurves[scaledCurves.Count - 1].TransformCurve(rot2Trf);
               scaledCurves[scaledCurves.Count - 2] = scaledCurves[scaledCurves.Count - 2].TransformCurve(rot2Trf);
            }
         }
      }

      /// <summary>
      /// Inserts a fillet arc between each pair of neighbouring curves whose tangents are not
      /// parallel. It edits and returns the list it receives. It returns null when neither radius
      /// yields a fillet, and by then the arcs for earlier joints are already in the list.
      /// </summary>
      private static IList<Curve> CalculateFillets(Element reinfElem, int barIndex, IList<Curve> scaledCurves, double scalingFactor)
      {
         IList<Curve> curvesWithSegmentBetween = new List<Curve>();

         curvesWithSegmentBetween = scaledCurves;
         // With fewer than two curves there is no joint, and the list is returned as is.
         if (scaledCurves.Count < 2)
            return curvesWithSegmentBetween;

         // This is the same unscaled radius formula as the hook bend radius in CalculateHooks.
         double radius = ReinfUtilitiesWrapper.GetBendDataAtIndex(reinfElem, barIndex).BarModelDiameter * DebugUtils.GetFilletRatioFromBarDiameter() * 0.5;
         // The bound is re-read on every pass because insertions grow the list.
         for (int i = 0; i < (curvesWithSegmentBetween.Count - 1); i++)
         {
            Curve curve1 = curvesWithSegmentBetween[i];
            Curve curve2 = curvesWithSegmentBetween[i + 1];

            if (curve1 == null || curve2 == null)
               continue;

            // BasisX of each unit derivative frame is the tangent: at the end of the first curve
            // and at the start of the second.
            Transform trf1 = curve1.ComputeDerivatives(1, true);
            Transform trf2 = curve2.ComputeDerivatives(0, true);

            // If end of curve1 and start of curve2 are aligned, the angle between them is Zero, and the resulting radius is infinité
            if (!trf1.BasisX.IsParallelTo(trf2.BasisX))
            {
               Curve curveWithTangents = null;
               // Only a positive radius is tried; otherwise the code falls straight to the retry.
               if (MathUtils.isStrictlyGreatherThan(radius, 0))
                  curveWithTangents = ReinfUtilitiesWrapper.ComputeFilletBetweenCurves(curve1, curve2, radius);
               if (curveWithTangents == null)
               {
                  // Retry with hooks radius.                  
                  double newBendRadius = ReinfUtilitiesWrapper.GetBendDataAtIndex(reinfElem, barIndex).BendRadius * scalingFactor;
                  curveWithTangents = ReinfUtilitiesWrapper.ComputeFilletBetweenCurves(curve1, curve2, newBendRadius);
                  if (curveWithTangents == null)
                     return null;
               }

               // The pre-increment steps over the new arc, so the next pass handles the next
               // original joint. For example, [A,B,C] becomes [A,f,B,C] and the next pair is B and
               // C.
               curvesWithSegmentBetween.Insert(++i, curveWithTangents);
            }
         }
         return curvesWithSegmentBetween;
      }

      /// <summary>
      ///    Scales its Curves by preserving their length down to a particular length
      /// </summary>
      private static void ScaleBarCurves(IList<Curve> barCurves, Transform scalingTrf, ref IList<Curve> scaledCurves, double shortestCurveTolerance)
      {
         // Scaled curves are appended to scaledCurves, which is not cleared first.
         bool someSmallCurvePresent = false;

         foreach (Curve curve in barCurves)
         {
            Curve scaledCurve = null;
            // A curve that would fall under the tolerance after scaling is rebuilt at a fixed
            // small size instead of being scaled.
            if (ScaledCurveIsTooShort(curve, scalingTrf, shortestCurveTolerance))
            {
               if (curve is Line originalLine)
               {
                  XYZ newStartPt = scalingTrf.OfPoint(curve.GetEndPoint(0));
                  // The line starts at the scaled start point, keeps its direction, and is 0.9 ×
                  // the minimum segment length long. It is therefore still below the minimum that
                  // the enlarge helpers lengthen to.
                  scaledCurve = Line.CreateBound(newStartPt, newStartPt + originalLine.Direction * DebugUtils.GetMinSegLength() * 0.9);
                  someSmallCurvePresent = true;
               }
               else if (curve is Arc originalArc)
               {
                  // Radius = minimum length / sweep, so the arc length equals the minimum length.
                  // For example, a sweep of π/2 and a minimum of 0.01 give a radius of about
                  // 0.00637. The centre is the unscaled one, and the chain is re-joined
                  // afterwards.
                  double newRadius = DebugUtils.GetMinSegLength() / (originalArc.GetEndParameter(1) - originalArc.GetEndParameter(0));
                  scaledCurve = Arc.Create(originalArc.Center, newRadius, originalArc.GetEndParameter(0), originalArc.GetEndParameter(1), originalArc.XDirection, originalArc.YDirection);
                  someSmallCurvePresent = true;
               }
            }
            else
               scaledCurve = curve.TransformCurve(scalingTrf);

            if (scaledCurve != null)
               scaledCurves.Add(scaledCurve);
         }

         // Rebuilt pieces break the chain's continuity, so it is re-joined only when one was made.
         if (someSmallCurvePresent)
            ConnectChainOfCurves(ref scaledCurves);
      }

      /// <summary>
      /// Lines are measured by the distance between their transformed end points, so per-axis
      /// scaling is respected. Arcs are measured as radius × Transform.Scale × sweep, and any other
      /// curve type never counts as too short.
      /// </summary>
      private static bool ScaledCurveIsTooShort(Curve originalCurve, Transform scalingTrf, double shortestCurveTolerance)
      {
         if (originalCurve is Line originalLine)
         {
            XYZ newStartPt = scalingTrf.OfPoint(originalCurve.GetEndPoint(0));
            XYZ newEndPt = scalingTrf.OfPoint(originalCurve.GetEndPoint(1));
            return MathUtils.isStrictlyGreatherThan(shortestCurveTolerance, newStartPt.DistanceTo(newEndPt));
         }
         else if (originalCurve is Arc originalArc)
         {
            double newRadius = originalArc.Radius * scalingTrf.Scale;
            return MathUtils.isStrictlyGreatherThan(shortestCurveTolerance, (newRadius * (originalArc.GetEndParameter(1) - originalArc.GetEndParameter(0))));
         }
         return false;
      }

      private static Transform ComputeScalingTrf(Outline outlineToScale, double cellWidth, double cellHeight, Element reinfElem, int barIndex, IList<Curve> barCurves)
      {
         // Hook flags are read afresh here, separately from the caller's possibly cleared flags.
         // They only decide which end curves are left out of the per-axis measurement.
         bool hasHookAtStart = RebarUtils.hasHookAtStart(reinfElem, barIndex);
         bool hasHookAtEnd = RebarUtils.hasHookAtEnd(reinfElem, barIndex);

         if (!ShouldScaleNonUniform(reinfElem, barIndex)) // We can't estimate the length
         {
            return GetUniformScalingTrf(outlineToScale, cellWidth, cellHeight);
         }

         return GetNonUniformScalingTrf(cellWidth, cellHeight, barCurves, hasHookAtStart, hasHookAtEnd);
      }

      /// <summary>
      /// Takes the smaller of the width and height ratios; an axis with near-zero extent
      /// contributes 1. For example, an outline of 10 by 2 in a cell of 5 by 4 gives min(0.5, 2) =
      /// 0.5.
      /// </summary>
      private static Transform GetUniformScalingTrf(Outline outlineToScale, double cellWidth, double cellHeight)
      {
         double outlineHeight = outlineToScale.getHeightInXY();
         double outlineWidth = outlineToScale.getWidthInXY();
         double scalingFactor = Math.Min(!MathUtils.AlmostEqual(outlineWidth, 0) ? cellWidth / outlineWidth : 1, !MathUtils.AlmostEqual(outlineHeight, 0) ? cellHeight / outlineHeight : 1);

         Transform scalingTrf = Transform.Identity;
         // ScaleBasis scales the basis vectors of the identity and leaves the origin at zero.
         scalingTrf = scalingTrf.ScaleBasis(scalingFactor);
         return scalingTrf;
      }

      private static Transform GetNonUniformScalingTrf(double cellWidth, double cellHeight, IList<Curve> barCurves, bool hasHookAtStart, bool hasHookAtEnd)
      {
         IList<Curve> shapeCurves = new List<Curve>();
         // Hook end curves are skipped and only lines are kept, so arcs such as hook bends do not
         // affect the extent.
         for (int i = 0; i < barCurves.Count; i++)
         {
            if (hasHookAtStart && i == 0 || hasHookAtEnd && i == barCurves.Count - 1)
               continue;
            if (barCurves[i] is Line line)
               shapeCurves.Add(line);
         }

         // A null outline gives zero extents, and each factor then falls back to 1.
         Outline shapeBBox = shapeCurves.GetCurvesOutline(null);
         double width = shapeBBox != null ? shapeBBox.getWidthInXY() : 0;
         double height = shapeBBox != null ? shapeBBox.getHeightInXY() : 0;
         double xScalingFactor = MathUtils.AlmostEqual(width, 0) ? 1 : cellWidth / width;
         double yScalingFactor = MathUtils.AlmostEqual(height, 0) ? 1 : cellHeight / height;
         Transform scalingTrf = Transform.Identity;
         // The X and Y factors fit the straight pieces exactly to the cell. For example, 4 by 1 in
         // a 2 by 2 cell gives X 0.5 and Y 2, while Z keeps the identity scale.
         scalingTrf.BasisX = new XYZ(xScalingFactor, 0, 0);
         scalingTrf.BasisY = new XYZ(0, yScalingFactor, 0);
         return scalingTrf;
      }

      /// <summary>
      /// A simple-line shape returns true before any other test, even for a 3D bar. A missing
      /// element or shape, a multiplanar shape, a definition not by segments, a 3D bar or the
      /// stirrup/tie style returns false. Otherwise the result depends on whether all segments are
      /// perpendicular.
      /// </summary>
      private static bool ShouldScaleNonUniform(Element reinforcementElement, int barPositionIndex)
      {
         if (reinforcementElement == null)
            // Safety
            return false;
         if (!(reinforcementElement.Document.GetElement(ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(reinforcementElement, barPositionIndex)) is RebarShape shape))
            // Safety
            return false;

         // simple line
         if (shape.SimpleLine)
            // simple line
            return true;
         if (shape.GetMultiplanarDefinition() != null)
            // multiplanar shape
            return false;
         if (shape.GetRebarShapeDefinition() is RebarShapeDefinitionBySegments == false)
            // not by segments, so we cannot compute blindly the length of bar
            return false;
         if (RebarUtils.Is3DBar(reinforcementElement, barPositionIndex))
            return false;
         if (shape.RebarStyle == RebarStyle.StirrupTie)
            // create quadrant -> fillets should be handled when updating the rebar shape.
            return false;

         return ReinfUtilitiesWrapper.HasOnlyPerpendicularSegments(shape);
      }

      /// <summary>
      /// Extends each line shorter than the minimum at its end up to the minimum length. The added
      /// length is removed from the start of the next later line parallel to it, provided that line
      /// stays at least the minimum long. For example, a 0.004 piece with a 0.01 minimum gives
      /// 0.006 to trim, so a following parallel 0.05 line becomes 0.044.
      /// </summary>
      private static void EnlargeSmallSegments(ref IList<Curve> scaledCurves)
      {
         bool hasEnlargedCurve = false;
         // With a null list, `i < null` is false under lifted comparison, so the loop does not
         // run.
         for (int i = 0; i < scaledCurves?.Count; i++)
         {
            if (!(scaledCurves[i] is Line segment))
               continue;

            // Enlarge the current segment
            Line newSegment = EnlargeSegmentAtEnd(scaledCurves[i] as Line);
            if (newSegment != null)
            {
               // For a line already long enough, EnlargeSegmentAtEnd returns it unchanged and the
               // amount is zero.
               double amountToTrim = newSegment.ApproximateLength - scaledCurves[i].ApproximateLength;

               // Trim the first aligned curve by the same amount so the segments stay connected
               for (int j = i + 1; j < scaledCurves?.Count; j++)
               {
                  if (!(scaledCurves[j] is Line correspondingSegment))
                     continue;
                  if (correspondingSegment.Direction.IsParallelTo(newSegment.Direction))
                  {
                     Line trimmedSegment = TrimSegmentAtStart(correspondingSegment, amountToTrim);
                     if (trimmedSegment != null)
                     {
                        scaledCurves[j] = trimmedSegment;
                        break;
                     }
                  }
               }

               scaledCurves[i] = newSegment;
               hasEnlargedCurve = true;
            }
         }

         if (!hasEnlargedCurve)
            return;

         // The chain is re-joined because lengthened and trimmed pieces no longer meet end to
         // start.
         ConnectChainOfCurves(ref scaledCurves);
      }

      /// <summary>
      /// Keeps the end point and moves the start so that the line is shortened by amountToTrim. It
      /// returns null if the result would drop below the minimum length.
      /// </summary>
      private static Line TrimSegmentAtStart(Line segment, double amountToTrim)
      {
         if (segment == null)
            return null;
         double minLength = DebugUtils.GetMinSegLength();
         if (MathUtils.isStrictlyGreatherThan(minLength, segment.ApproximateLength - amountToTrim))
            return null;

         XYZ origEndPt = segment.GetEndPoint(1);
         XYZ newStartPt = origEndPt - segment.Direction * (segment.ApproximateLength - amountToTrim);
         return Line.CreateBound(newStartPt, origEndPt);
      }

      /// <summary>
      /// Keeps the end point and extends backwards to the minimum length when the line is shorter.
      /// A line already that long is returned as is.
      /// </summary>
      private static Line EnlargeSegmentAtStart(Line segment)
      {
         if (segment == null)
            return null;
         double minLength = DebugUtils.GetMinSegLength();
         if (MathUtils.isLessOrAlmostEqualThan(minLength, segment.ApproximateLength))
            return segment;

         XYZ origEndPt = segment.GetEndPoint(1);
         XYZ newStartPt = origEndPt - segment.Direction * minLength;
         return Line.CreateBound(newStartPt, origEndPt);
      }

      /// <summary>
      /// Keeps the start point and extends forwards to the minimum length when the line is shorter.
      /// A line already that long is returned as is.
      /// </summary>
      private static Line EnlargeSegmentAtEnd(Line segment)
      {
         if (segment == null)
            return null;
         double minLength = DebugUtils.GetMinSegLength();
         if (MathUtils.isLessOrAlmostEqualThan(minLength, segment.ApproximateLength))
            return segment;

         XYZ origStartPt = segment.GetEndPoint(0);
         XYZ newEndPt = origStartPt + segment.Direction * minLength;
         return Line.CreateBound(origStartPt, newEndPt);
      }

      private static void ConnectChainOfCurves(ref IList<Curve> scaledCurves)
      {
         // Each curve is translated so that its start meets the previous curve's end. Going front
         // to back carries every shift down the rest of the chain.
         for (int i = 1; i < scaledCurves.Count; i++)
         {
            XYZ endPt = scaledCurves[i - 1].GetEndPoint(1);
            XYZ startPt = scaledCurves[i].GetEndPoint(0);
            if (!endPt.IsAlmostEqualTo(startPt))
            {
               Transform translate = Transform.CreateTranslation(endPt - startPt);
               scaledCurves[i] = scaledCurves[i].TransformCurve(translate);
            }
         }
      }

      /// <summary>
      ///    Computes the outline of a rebar by looking at its shape and orientation in the host model.
      /// </summary>
      private static Outline ComputeOrientedOutline(Element reinforcementElement, int subElemIdx,
            IList<Curve> barCurves, RebarShape rebarShape, double cellWidth, double cellHeight, out Transform rotAt90ToFitScheduleCell)
      {
         rotAt90ToFitScheduleCell = Transform.Identity;
         Outline barBoundingBox = barCurves.GetCurvesOutline(null);
         // Only planar, non-multiplanar, non-3D bars are turned, since a turn about Z would not
         // lay 3D shapes flat.
         if (rebarShape != null && rebarShape.GetMultiplanarDefinition() == null && !RebarUtils.Is3DBar(reinforcementElement, subElemIdx))
         {
            double heightInXYPlane = barBoundingBox.getHeightInXY();
            double widthInXYPlane = barBoundingBox.getWidthInXY();
            if (MathUtils.isStrictlyGreatherThan(heightInXYPlane, widthInXYPlane))
            {
               // A taller-than-wide box is turned 90° about Z around its centre. For example, 2
               // wide by 5 tall becomes 5 wide by 2 tall, matching the wider cell.
               rotAt90ToFitScheduleCell = Transform.CreateRotationAtPoint(XYZ.BasisZ, Math.PI / 2, (barBoundingBox.MinimumPoint + barBoundingBox.MaximumPoint) / 2);
               for (int i = 0; i < barCurves.Count; i++)
                  barCurves[i] = barCurves[i].TransformCurve(rotAt90ToFitScheduleCell);
               // The outline is turned with the curves so the returned box matches the rotated
               // geometry.
               barBoundingBox.Transform(rotAt90ToFitScheduleCell);
            }
         }

         return barBoundingBox;
      }

      /// <summary>
      /// Builds a frame at the arc's start with X along its chord, Z along its normal and Y as
      /// chord × normal. A second frame at the same point uses the world axes. The transform from
      /// findTransformTo between the two is applied to every curve.
      /// </summary>
      private static void adjustCurvesForArcBar(ref IList<Curve> curves, bool hasHookAtStart)
      {
         int curveIndexForArcBar = 0;
         if (hasHookAtStart)
            curveIndexForArcBar += 2;

         // The method returns unchanged when the expected index is past the list end or holds no
         // arc.
         if (curves.Count <= curveIndexForArcBar || curves[curveIndexForArcBar] as Arc == null)
            return;

         Arc arc = curves[curveIndexForArcBar] as Arc;
         XYZ tangKnown = (arc.GetEndPoint(1) - arc.GetEndPoint(0)).Normalize();
         // A chord already along X needs no reorientation.
         if (tangKnown.IsParallelTo(XYZ.BasisX))
            return;

         Transform planeTrf = Transform.CreateTranslation(arc.GetEndPoint(0));
         planeTrf.BasisX = tangKnown;
         planeTrf.BasisY = tangKnown.CrossProduct(arc.Normal);
         planeTrf.BasisZ = arc.Normal;

         Transform yzPlaneTrf = Transform.CreateTranslation(arc.GetEndPoint(0));
         yzPlaneTrf.BasisX = XYZ.BasisX;
         yzPlaneTrf.BasisY = XYZ.BasisY;
         yzPlaneTrf.BasisZ = XYZ.BasisZ;

         // need to transform the points to the XZ plane so that it will help with the fillet arcs what normal direction to use
         Transform localToGlobal = planeTrf.findTransformTo(yzPlaneTrf);

         for (int iCurve = 0; iCurve < curves.Count; iCurve++)
         {
            if (curves[iCurve] == null)
               continue;
            curves[iCurve] = curves[iCurve].CreateTransformed(localToGlobal);
         }
      }
   }
}
