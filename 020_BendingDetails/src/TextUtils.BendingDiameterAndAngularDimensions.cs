using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Exceptions;
using ReinforcementUtilities;
using ElementId = Autodesk.Revit.DB.ElementId;
using Transaction = Autodesk.Revit.DB.Transaction;
using View = Autodesk.Revit.DB.View;

namespace BendingDetails
{
	internal partial class TextUtils
	{
		private Arc extendArcToTakeHooksIntoAccount(Arc refArc, bool hasHookAtStart, bool hasHookAtEnd)
		{
			// create a full circle for refArc
			Arc infiniteRefArc = null;
			try {
				// A full circle is needed so that intersections beyond the current arc ends can be
				// found; if Revit rejects the circle the arc is returned unchanged.
				infiniteRefArc = Arc.Create(refArc.Center, refArc.Radius, 0, 2 * Math.PI, refArc.XDirection, refArc.YDirection);
			} catch (Autodesk.Revit.Exceptions.ArgumentsInconsistentException) {
				return refArc;
			}

			Func<int, XYZ> extendPoint = delegate (int iEnd) {
				XYZ refPnt = refArc.GetEndPoint(iEnd);
				bool hasHook = (iEnd == 0 ? hasHookAtStart : hasHookAtEnd);
				if (!hasHook) {
					return refPnt;
				}

				// Hook layout in m_curves is assumed to be straight hook line, then hook arc, at
				// each end: index 1 or Count-2 is the hook arc, index 0 or Count-1 is the hook
				// line; the cast yields null if that curve is not of the expected type.
				Arc hookArc = m_curves[iEnd == 0 ? 1 : m_curves.Count - 2] as Arc;
				// If both arcs are in the same plane
				if (MathUtils.IsParallelTo(refArc.Normal, hookArc.Normal)) {

					// search first for radial distance
					Line radialLine = null;

					// Deviation of the hook arc's sweep from a half turn; e.g. a 135 degree hook
					// gives |180-135| = 45 degrees, which takes the tangent-based search below,
					// while a 45 degree hook gives 135 and uses the middle-point projection
					// instead.
					double angle = Math.Abs(Math.PI - (hookArc.GetEndParameter(1) - hookArc.GetEndParameter(0)));
					if (MathUtils.isLessOrAlmostEqualThan(angle, Math.PI / 2)) {
						// Smaller than 90
						double dist = refArc.Center.DistanceTo(hookArc.Center);

						if (MathUtils.isGreaterThanOrAlmostEqual(dist, hookArc.Radius)) {
							// Asin is only defined because dist >= hookArc.Radius was checked
							// above; the angle is the tangent angle from the reference centre to
							// the hook circle, e.g. radius 1 and distance 2 give 30 degrees.
							double hookAngle = Math.Asin(hookArc.Radius / dist);
							Transform posRotation = Transform.CreateRotationAtPoint(refArc.Normal, hookAngle, refArc.Center);
							Transform negRotation = Transform.CreateRotationAtPoint(refArc.Normal, -hookAngle, refArc.Center);

							XYZ posRotatedCenter = posRotation.OfPoint(hookArc.Center);
							XYZ negRotatedCenter = negRotation.OfPoint(hookArc.Center);

							// Only the negatively rotated centre is tested: if the line from its
							// projection to the hook centre crosses the hook arc, that side is
							// kept, otherwise the positive side is used for the radial line.
							IntersectionResult posProj = infiniteRefArc.Project(negRotatedCenter);
							XYZ projPnt = posProj.XYZPoint;

							adjustPointToBeOutsideOfShortCurveTolerance(hookArc.Center, ref projPnt);
							Line searchLine = Line.CreateBound(projPnt, hookArc.Center);
							IntersectionResultArray iResArray = new IntersectionResultArray();
							searchLine.Intersect(hookArc, out iResArray);
							if (iResArray != null && iResArray.Size > 0) {
								posRotatedCenter = negRotatedCenter;
							}

							// Create a line to search intersection
							radialLine = Line.CreateUnbound(refArc.Center, (posRotatedCenter - refArc.Center).Normalize());
						}
					} else {
						XYZ hookMiddle = hookArc.Evaluate(0.5, true);
						XYZ projHookMiddle = infiniteRefArc.Project(hookMiddle).XYZPoint;
						radialLine = Line.CreateUnbound(hookMiddle, (projHookMiddle - hookMiddle).Normalize());
					}

					if (radialLine != null) {
						// We have a radial line, search intersection
						double value = double.MaxValue;
						// NOTE: This method returns true even if they just overlap partially
						radialLine.Intersect(infiniteRefArc, out IntersectionResultArray ir_arr);
						if (ir_arr != null) {
							for (int idx = 0; idx < ir_arr.Size; idx++) {
								XYZ pnt = ir_arr[idx].XYZPoint;
								// Among all hits of the unbound line with the full circle, the one
								// nearest the original arc end is kept, so the extension never
								// jumps to the far side of the circle.
								if (pnt.DistanceTo(refArc.GetEndPoint(iEnd)) < value) {
									refPnt = pnt;
									value = pnt.DistanceTo(refArc.GetEndPoint(iEnd));
								}
							}
						}
						return refPnt;
					}
				}

				// Attempt to find an intersection with different plane
				Plane planeArc = Plane.CreateByNormalAndOrigin(refArc.Normal, refArc.Center);
				Line lineHook = m_curves[iEnd == 0 ? 0 : m_curves.Count - 1] as Line;

				XYZ p0 = MathUtils.ProjectPoint(planeArc, lineHook.GetEndPoint(0));
				XYZ p1 = MathUtils.ProjectPoint(planeArc, lineHook.GetEndPoint(1));
				// Hook line projected into the arc plane; if it is perpendicular to the plane the
				// projection collapses to a point and the hook arc end points are used instead.
				XYZ dir = (p1 - p0).Normalize();
				// is dir zero
				if (dir.IsZeroLength()) {
					// we have to use the other curves
					p0 = MathUtils.ProjectPoint(planeArc, hookArc.GetEndPoint(iEnd));
					p1 = MathUtils.ProjectPoint(planeArc, hookArc.GetEndPoint(1 - iEnd));
					dir = (p1 - p0).Normalize();
					// is dir zero
					if (dir.IsZeroLength()) {
						// unexpected situation - do not update extremity
						return refPnt;
					}
				}

				Line line = Line.CreateUnbound(p0, dir);

				Arc arcHook = m_curves[iEnd == 0 ? 1 : m_curves.Count - 2] as Arc;

				XYZ hookDeriv0 = arcHook.ComputeDerivatives(0, true).BasisX.Normalize();
				XYZ hookDeriv1 = arcHook.ComputeDerivatives(1, true).BasisX.Normalize();
				// A hook arc sweeping exactly a half turn has opposite end tangents, so neither
				// gives a usable direction; the tangent at mid-arc is used in that case.
				if (MathUtils.AlmostEqual(hookDeriv0.DotProduct(hookDeriv1), -1)) {
					// if the tangents of the first and the last points are opposite use the tangent at the middle point
					Transform d = arcHook.ComputeDerivatives(0.5, true);
					line = Line.CreateUnbound(d.Origin, d.BasisX);
				}

				double minDist = double.MaxValue;
				// NOTE: This method returns true even if they just overlap partially
				line.Intersect(infiniteRefArc, out IntersectionResultArray ir_ar);
				if (ir_ar != null) {
					for (int idx = 0; idx < ir_ar.Size; idx++) {
						XYZ pnt = ir_ar[idx].XYZPoint;
						if (pnt.DistanceTo(refArc.GetEndPoint(iEnd)) < minDist) {
							refPnt = pnt;
							minDist = pnt.DistanceTo(refArc.GetEndPoint(iEnd));
						}
					}
				}
				return refPnt;
			};
			XYZ first = extendPoint(0);
			XYZ second = extendPoint(1);
			try {
				// Rebuilt through the middle of the original arc so that the new arc keeps the
				// same side and bulge while its ends move out to the hooks.
				return Arc.Create(first, second, refArc.Evaluate(0.5, true));
			} catch (Autodesk.Revit.Exceptions.ArgumentsInconsistentException) {
				// Revit may throw an error while connecting first, second and middle.
				return refArc;
			}
		}

		private IList<GeometryObject> ComputeBendingDiameterDimensionsInternal(
			BendingDiameterDimOptions options)
			
		{
			Element elem = m_doc.GetElement(m_subElems[0].ElementId);
			// If the rebar is free from hosts it may change at each data update
			int key = RebarUtils.getValidSubelementKey(m_subElems[0].SubelementKey, elem);

			IList<GeometryObject> geomObjs = new List<GeometryObject>();
			
			RebarShape rs = m_doc.GetElement(ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex(elem, key)) as RebarShape;
			if (rs == null) {
				return geomObjs;
			}
			IList<SegmentInfo> allSegments = computeAllSegments(elem, key, true);
			for (int iSegment = 0; iSegment < allSegments.Count; ++iSegment) {
				SegmentInfo segInfo = allSegments[iSegment];
				if (segInfo.type == SegmentType.multiplanarConnector) {
					// we do not handle multi planar bar yet for dimension
					return geomObjs;
				}
				// Hooks that do not lie in the centreline plane are skipped unless 3D bars are
				// shown as isometric.
				if (allSegments[iSegment].type == SegmentType.hookAtStart ||
					iSegment + 1 == allSegments.Count - 1 && allSegments[iSegment + 1].type == SegmentType.hookAtEnd) {

					if (!m_show3dBarsAsIsometric && !isHookInCenterlinesPlane(allSegments[iSegment].type == SegmentType.hookAtStart)) {
						continue;
					}
				}

				// Avoid arc parameter for multi-planar bar in 3D
				if (allSegments[iSegment].type == SegmentType.multiplanarStart ||
					iSegment + 1 <= allSegments.Count - 1 && allSegments[iSegment + 1].type == SegmentType.multiplanarStart ||
					iSegment + 1 <= allSegments.Count - 1 && allSegments[iSegment + 1].type == SegmentType.multiplanarEnd ||
					iSegment + 1 <= allSegments.Count - 1 &&
					allSegments[iSegment + 1].type == SegmentType.multiplanarConnector) {
					if (!m_show3dBarsAsIsometric) {
						continue;
					}
				}

				// only 'Arc' curves 
				if ((allSegments[iSegment].curve as Arc) == null) {
					continue;
				}
				Arc arc = allSegments[iSegment].curve as Arc;

				if (!options.m_dimOnCenterline) {
					// for the dim offset set the radius value to be:
					double dimOffset = arc.Radius + (m_barDiameter * 0.5 * -1);

					// check if it is arc bar then will calculate the arc as bar radius on centerline
					if (m_rebarShape.GetRebarShapeDefinition() is RebarShapeDefinitionByArc) {
						dimOffset = arc.Radius + (m_barDiameter * 0.5);
					}

					// calc arc length / radius
					double arcAngle = arc.Length / arc.Radius;

					// (arc length / radius) * dimOffset
					double arcLengthOnOffset = arcAngle * dimOffset;

					// skip offset if radius is so small that it become zero
					if (MathUtils.isGreaterThanOrAlmostEqual(arcLengthOnOffset, m_doc.Application.ShortCurveTolerance)) {
						arc = Arc.Create(arc.Center, dimOffset, arc.GetEndParameter(0), arc.GetEndParameter(1), arc.XDirection,
							arc.YDirection);
					}
				}

				if (iSegment > 0 && allSegments[iSegment - 1].type == SegmentType.hookAtStart) {
					if (!options.m_dimHooks) {
						continue;
					}
				}

				if (iSegment + 1 < allSegments.Count && allSegments[iSegment + 1].type == SegmentType.hookAtEnd) {
					if (!options.m_dimHooks) {
						continue;
					}
				}
				bool dimFilletsAfterHook =
					allSegments[iSegment].type == SegmentType.fillet &&
					((iSegment - 1 >= 0 && allSegments[iSegment - 1].type == SegmentType.hookAtStart) ||
					 (iSegment + 1 < allSegments.Count && allSegments[iSegment + 1].type == SegmentType.hookAtEnd));

				if (!options.m_dimFillets && allSegments[iSegment].type == SegmentType.fillet && !dimFilletsAfterHook) {
					continue;
				}

				// Arc bars sweeping less than a half circle get a drawn diameter leader instead of
				// a Revit dimension.
				if (allSegments[iSegment].type == SegmentType.arc && RebarUtils.isArcBar(rs) && 
					MathUtils.isStrictlyLessThan(arc.Length, arc.Radius*Math.PI)) {
					// We need to create a diameter dimension for arc bars
					var geoms = generateDiameterDimensionForArcBar(arc, allSegments, iSegment, options);
					foreach (var g in geoms) {
						geomObjs.Add(g);
					}
					continue;
				}
				// Arc doesn't like that we reverse the points.
				if (allSegments[iSegment].type == SegmentType.lappedCircleOverlap) {
					try {
						XYZ p1 = arc.GetEndPoint(1);
						XYZ p0 = arc.GetEndPoint(0);
						XYZ pm = arc.Evaluate(0.5, true);
						// The mid point is mirrored through the centre so that the rebuilt arc,
						// with swapped ends, covers the opposite side of the circle.
						XYZ p2 = arc.Center - (pm - arc.Center);
						arc = Arc.Create(p1, p0, p2);
					} catch (ArgumentsInconsistentException) {
						continue;
					}
				}
				bool isFillet = false;
				string strContent = "";
				string strAlternateContent = "";
				getArcRadiusFromShapeParamFormatted(allSegments[iSegment], !options.m_radial, out isFillet, out strContent, out strAlternateContent);

				// An empty label means the radius could not be formatted, and this stops the whole
				// dimensioning, not only this segment.
				if (strContent == "") {
					return geomObjs;
				}
				GeometryObject dimObj = null;
				if (m_showParametersName) {
					if (isFillet) {
						dimObj = BendingDetailInternals.CreateRadialDimension(m_view, m_doc.GetElement(options.m_radialDimTypeId) as DimensionType, arc,
							arc.Evaluate(options.m_avoidArcHeightDimension? 0.25 : 0.5, true), strContent);
					} else {
						dimObj = BendingDetailInternals.CreateDiameterDimension(m_view, m_doc.GetElement(options.m_diameterDimTypeId) as DimensionType, arc,
							arc.Evaluate(options.m_avoidArcHeightDimension ? 0.25 : 0.5, true), strContent);
					}
				} else {
					if (options.m_radial) {
						dimObj = BendingDetailInternals.CreateRadialDimension(m_view, m_dimType, arc,
							arc.Evaluate(options.m_avoidArcHeightDimension ? 0.25 : 0.5, true), strContent);
					} else {
						dimObj = BendingDetailInternals.CreateDiameterDimension(m_view, m_dimType, arc,
							arc.Evaluate(options.m_avoidArcHeightDimension ? 0.25 : 0.5, true), strContent);
					}
				}
				XYZ pnt1 = arc.Center;
				XYZ pnt0 = arc.Evaluate(options.m_avoidArcHeightDimension ? 0.25 : 0.5, true);
				adjustPointToBeOutsideOfShortCurveTolerance(pnt0, ref pnt1);
				Line l = Line.CreateBound(pnt0, pnt1);
				XYZ normalToBeUsed = l.Direction.Normalize().CrossProduct(arc.Normal.Normalize()) * -1;

				if (RebarUtils.isArcBar(m_rebarShape) && options.m_avoidArcHeightDimension && !options.m_radial) {
					// For arc bars if AVOID_RADIUS_DIMENSION = YES then add a diameter dimension that references the Arc at its quarter point,
					// add lines like regular diameter dimention but ensure that radius arrow does not touch the bar in any case.
					BendingDetailInternals.AlterDimensionGraphics(true, l, normalToBeUsed, strContent,
						strAlternateContent, m_doc, m_modelToSheetScale, false, dimObj);
					// The text is moved half a radius along the leader so that the arrow stays
					// clear of the bar.
					XYZ vec = (pnt0 - pnt1).Normalize() * arc.Radius / 2;
					BendingDetailInternals.MoveTextWithVec(vec, false, dimObj);

				} else {
					BendingDetailInternals.AlterDimensionGraphics(false, l, normalToBeUsed, strContent,
						strAlternateContent, m_doc, m_modelToSheetScale, false, dimObj);
				}
				if (dimObj != null) {
					geomObjs.Add(dimObj);
				}
			}
			return geomObjs;
		}


		/// <summary>
		/// Generates a diameter dimension for an arc bar
		/// </summary>
		/// <param name="arc">Arc for which the bar will be generated</param>
		/// <param name="allSegments">All Segments</param>
		/// <param name="segIdx">Which segment</param>
		/// <param name="options">Dimension options</param>
		/// <returns>The created geometry</returns>
		private IList<GeometryObject> generateDiameterDimensionForArcBar(
			Arc arc,
			IList<SegmentInfo> allSegments,
			int segIdx,
			BendingDiameterDimOptions options)
		{
			string postText = "";
			string preText = "";
			bool isFillet = false;
			getArcRadiusFromShapeParamFormatted(
				allSegments[segIdx], !options.m_radial,
				out isFillet, out preText, out postText);
			
			bool isRadial = options.m_radial;
			if (m_showParametersName) {
				isRadial = isFillet;
			}
			// Starts as the radius; it is replaced by the measured height below when that
			// measurement succeeds.
			double diameter = arc.Radius;

			if (options.m_avoidArcHeightDimension) {
				// measure from the quarter point of the arc to its chord
				Line chord = Line.CreateBound(arc.GetEndPoint(0), arc.GetEndPoint(1));
				XYZ quarterPnt = arc.Evaluate(0.25, true);
				double searchLength = (quarterPnt - arc.Center).GetLength();
				if (MathUtils.isLessOrAlmostEqualThan(searchLength, m_doc.Application.ShortCurveTolerance)) {
					searchLength = m_doc.Application.ShortCurveTolerance * 1.1;
				}
				Line searchLine = Line.CreateBound(quarterPnt, quarterPnt + (arc.Center - quarterPnt).Normalize() * searchLength);
				IntersectionResultArray chordResults = null;
				chord.Intersect(searchLine, out chordResults);
				if (chordResults != null && chordResults.Size == 1) {
					// Sagitta measured from the quarter point to the chord, less one bar diameter.
					diameter = quarterPnt.DistanceTo(chordResults[0].XYZPoint) - m_barDiameter;
				}
			} else {
				// collect the arc together with its hooks
				IList<Curve> curves = new List<Curve>();
				int curveIdx = allSegments[segIdx].curveIdx;
				curves.Add(m_curves[curveIdx]);
				// Two curves on each side are added, the hook arc and its straight leg, assuming
				// the usual order of hook line, hook arc, then bar arc in m_curves.
				if (segIdx != 0 && allSegments[segIdx - 1].type == SegmentType.hookAtStart) {
					curves.Add(m_curves[curveIdx - 1]);
					curves.Add(m_curves[curveIdx - 2]);
				}
				if (segIdx != allSegments.Count - 1 && allSegments[segIdx + 1].type == SegmentType.hookAtEnd) {
					curves.Add(m_curves[curveIdx + 1]);
					curves.Add(m_curves[curveIdx + 2]);
				}

				// local system with the chord as X axis and the arc normal as Z axis
				Transform arcSystem = Transform.Identity;
				arcSystem.BasisX = (arc.GetEndPoint(1) - arc.GetEndPoint(0)).Normalize();
				arcSystem.BasisY = arcSystem.BasisX.CrossProduct(arc.Normal.Normalize());
				arcSystem.BasisZ = arc.Normal.Normalize();
				arcSystem.Origin = arc.Center;
				Transform toLocal = MathUtils.findTransformTo(arcSystem, Transform.Identity);

				IList<Curve> localCurves = new List<Curve>();
				foreach (Curve curve in curves) {
					localCurves.Add(curve.CreateTransformed(toLocal));
				}
				Outline outline = MathUtils.GetCurvesOutline(localCurves, null);
				// Extent across the chord direction in the local system, i.e. the height of the
				// arc with its hooks; a further third is added to leave room for the leader.
				diameter = outline.MaximumPoint.Y - outline.MinimumPoint.Y;
				diameter += diameter / 3;
			}

			XYZ refVec = arc.Evaluate(options.m_avoidArcHeightDimension ? 0.25 : 0.5, true);
			XYZ rad = (refVec - arc.Center).Normalize();
			XYZ p1 = refVec - rad * diameter;

			// to see it from side view as well
			XYZ normalToBeUsed = rad.CrossProduct(arc.Normal).Normalize();
			normalToBeUsed = MathUtils.projectVectorOnPlane(normalToBeUsed, m_viewNorm, m_viewCenter).Normalize();

			adjustPointToBeOutsideOfShortCurveTolerance(refVec, ref p1);
			Line l = Line.CreateBound(refVec,p1);

			DimensionType dimType = m_doc.GetElement(isRadial? options.m_radialDimTypeId : options.m_diameterDimTypeId) as DimensionType;
			getTextproperties(out ElementId typeId, out string prefix, out double heightTxt,
				out Autodesk.Revit.DB.Color color, dimType);

			// text position by TextDistToLine
			Parameter txtDist2Line = dimType.GetParameter(ParameterTypeId.TextDistToLine);
			// The setting is given in sheet units, so it is divided by the model-to-sheet scale to
			// get model units.
			double distance2Line = txtDist2Line == null ? 0 : txtDist2Line.AsDouble() * (1 / m_modelToSheetScale);

			XYZ textPos = p1 + normalToBeUsed * distance2Line;
			XYZ textOrient = MathUtils.projectVectorOnPlane(rad, m_viewNorm, m_viewCenter).Normalize();
			

			GeometryObject txtObj =
				BendingDetailInternals.CreateTextGeometryObject(
					preText, m_doc, typeId, prefix,
					heightTxt, color, m_modelToSheetScale, textPos,
					textOrient, normalToBeUsed, HorizontalTextAlignment.Left, VerticalTextAlignment.Middle);
			

			double outWidth = BendingDetailInternals.GetTextWidth(txtObj);
			// When the leader is shorter than its text, it is lengthened to the text width plus
			// ten percent and the text is placed again at the new end.
			if (MathUtils.isStrictlyLessThan(l.Length, outWidth)) {
				double newExtension = outWidth + outWidth / 10;
				p1 = refVec + (p1 - refVec).Normalize() * newExtension;
				l = Line.CreateBound(refVec, p1);

				textPos = p1 + normalToBeUsed * distance2Line;
				txtObj = BendingDetailInternals.CreateTextGeometryObject(
					preText, m_doc, typeId, prefix,
					heightTxt, color, m_modelToSheetScale, textPos,
					textOrient, normalToBeUsed, HorizontalTextAlignment.Left, VerticalTextAlignment.Middle);
			}

			GeometryObject txt2Obj = null;
			if (postText != "") {
				// Let's switch sides
				textPos = p1 - normalToBeUsed * distance2Line;
				txt2Obj = BendingDetailInternals.CreateTextGeometryObject(
					postText, m_doc, typeId, prefix,
					heightTxt, color, m_modelToSheetScale, textPos,
					textOrient, normalToBeUsed, HorizontalTextAlignment.Left, VerticalTextAlignment.Top);
			}
			IList<GeometryObject> retVal = new List<GeometryObject>();

			var tick = BendingDetailInternals.GetTickMarkGeometry(m_view, refVec, l.Direction * -1, arc.Normal, dimType,
				m_modelToSheetScale, txtObj.GraphicsStyleId);
			if (tick != null)
				retVal.Add(tick);
			
			l.SetGraphicsStyleId(txtObj.GraphicsStyleId);
			retVal.Add(l);

			if (txtObj != null)
				retVal.Add(txtObj);
			if (txt2Obj != null)
				retVal.Add(txt2Obj);
			return retVal;
		}
		private void adjustPointToBeOutsideOfShortCurveTolerance(XYZ pntStart, ref XYZ pntEnd)
		{
			// Fixed half-tolerance below which the two points count as too close to build a bound
			// line; when closer, the end point is pushed out to a slightly larger fixed distance
			// along the same direction so Line.CreateBound does not reject it.
			double halfTolerance = MathUtils.tooShortCurve;
			if (MathUtils.isStrictlyLessThan(pntStart.DistanceTo(pntEnd), halfTolerance)) {
				XYZ normal = (pntEnd - pntStart).Normalize();
				double distance = 0.002816291013020833;
				pntEnd = pntStart + normal * distance;
			}
		}

		private IList<GeometryObject> computeAngularDimensionsInternal(
			AngularDimOptions angularDimOptions)
		{
			Element elem = m_doc.GetElement(m_subElems[0].ElementId);
			// If the rebar is free from hosts it may change at each data update
			int key = RebarUtils.getValidSubelementKey(m_subElems[0].SubelementKey, elem);

			IList<GeometryObject> geomObjs = new List<GeometryObject>();

			// Currently, angles cannot be dimensioned in the case of a separated bar
			if (RebarUtils.isRebarFreeFromKeepStraight(elem)) {
				return geomObjs;
			}

			IList<SegmentInfo>  allSegments = computeAllSegments(elem, key, false /*ignore 'DoNotBend' bars*/);
			// Each angle lies between one segment and the next, so the loop stops one short of the
			// last segment.
			for (int iSegment = 0; iSegment < allSegments.Count-1; iSegment++) {
				GeometryObject dimObj = ComputeOneSegmentAngularDimension(allSegments,iSegment, angularDimOptions);

				if (dimObj != null) {
					geomObjs.Add(dimObj);
				}
			}
			return geomObjs;
		}

	}
}
