using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Structure.StructuralSections;
using System;
using ReinforcementUtilities;

namespace BendingDetails
{
  /// <summary>
  /// This class provides computation of texts and dimensions printed over the segments of the shape of a given bar.
  /// </summary>
  internal partial class TextUtils
  {
    private GeometryObject ComputeOneSegmentAngularDimension(IList<SegmentInfo> allSegments, int segIdx, AngularDimOptions angularDimOptions)
    {
      // The partner segment is read at segIdx+1, so both indices must lie inside the list or no
      // dimension is produced.
      if (segIdx < 0 || segIdx >= allSegments.Count || segIdx+1 >= allSegments.Count)
        return null;

      // If no unfolded option is selected and the segment is 
      // the first one or it is the unfolded segment, then skip to the next one.
      if (angularDimOptions.m_idxUnfolded - 1 == segIdx ||
         (angularDimOptions.m_idxUnfolded == 0 && segIdx == 0))
        return null;

      //if no hook, the segment right after the current one, is the adjacent segment of the current one
      int seg2Idx = segIdx + 1;  
      // A custom fillet sits between two real segments, so the angle is measured against the
      // segment after it.
      if (allSegments[seg2Idx].type == SegmentType.customFillet)
        // custom fillet has been inserted, so we pick the next segment
        seg2Idx++;
      
      // An arc has no single direction to measure an angle from.
      var curve1 = allSegments[segIdx].curve as Arc;
      if (curve1 != null)
        return null;

      //hook angles are only shown when hooks are dimensioned and parameter names are not shown.
      bool dimHooksWithNoName =  angularDimOptions.m_dimHooks && !m_showParametersName;
      // A hook at the start belongs to the current segment; a hook at the end belongs to the
      // partner segment.
      if (allSegments[segIdx].type == SegmentType.hookAtStart || allSegments[seg2Idx].type == SegmentType.hookAtEnd)
      {
        // With parameter names shown, hook angles have no name to print, so they are skipped.
        if (!dimHooksWithNoName)
          return null;

        //in 3d mode, for connector hook dims, we only show in the same plane hooks
        if (!m_show3dBarsAsIsometric && !isHookInCenterlinesPlane(allSegments[segIdx].type == SegmentType.hookAtStart))
          return null;
      }
    
      //do not generate dimension if multiplanar hook (StartMulti or TopMulti), because it really shouldn't be dimensionned
      if (allSegments[segIdx].type == SegmentType.multiplanarStart ||
          allSegments[seg2Idx].type == SegmentType.multiplanarStart ||
          allSegments[seg2Idx].type == SegmentType.multiplanarEnd ||
          allSegments[seg2Idx].type == SegmentType.multiplanarConnector)
      { 
        //legacy: in 2d mode (isometric), don't dimension these angle since the projection can be interpreted by an angle in the opposite direction (megative as the other (would show as positive))
        if (!m_show3dBarsAsIsometric)
          return null; 
      }

      // never print angle for other multiplanar segments (yellow segments)
      if (allSegments[segIdx].type == SegmentType.segmentOtherMultiplanar  && !(allSegments[seg2Idx].type == SegmentType.hookAtEnd  & dimHooksWithNoName))
        return null;

      // Both sides of the angle must be straight; the arc checks further down rely on this.
      var line1 = allSegments[segIdx].curve as Line;
      var line2 = allSegments[seg2Idx].curve as Line;

      // Index of the bend arc drawn just before the partner segment. It must be above 0 and a real
      // arc in m_curves. The label loop below uses curveIdx - 1 and curveIdx + 1 as the lines on
      // either side of it.
      int curveIdx = allSegments[seg2Idx].curveIdx - 1;
      var curveAtSeg2Idx = (curveIdx > 0 && curveIdx  < m_curves.Count) ? m_curves[curveIdx] as Arc : null;
      if (curveAtSeg2Idx == null)
        return null; // since no bend have been drawn there
      
      if (line1 == null || line2 == null)
        return null;

      // sometimes Revit can return parallel or almost parallel lines (0.001) , in this case ignore.
      if (MathUtils.IsParallelTo(line1.Direction, line2.Direction))
        return null;

      // General case: don't show 90° angles since already shown with the radius
      if(!m_showParametersName && angularDimOptions.m_hide90DegreeDims && MathUtils.IsOrthogonalTo(line1.Direction, line2.Direction))
        return null;

      // An empty name means the shape has no angle parameter on this segment, so nothing is drawn.
      string textExtracted = "";
      if (m_showParametersName)
      {
        textExtracted = getAngularParamName(allSegments[segIdx+1].segmentNumber);
        if (textExtracted == "")
          return null;
      }

      // If the two lines are not parallels then they intersect each other at a point (may extend beyond the bars shape)
      Line unboundLine1 = Line.CreateUnbound(line1.Origin, line1.Direction);
      // Unbound copies let the intersection land outside the drawn segments.
      Line unboundLine2 = Line.CreateUnbound(line2.Origin, line2.Direction);

      IntersectionResultArray irr;
      unboundLine1.Intersect(unboundLine2, out irr);
      // Exactly one point is needed to serve as the arc centre.
      if (irr == null || irr.Size != 1)
        return null;

      // Compute the three points defining the arc dimension
      XYZ startDimPt = null;
      XYZ endDimPt = null;
      XYZ thirdPtDimArc = null;
      
      // Inside mode centres the dimension arc on the line intersection and places it across the
      // bend fillet.
      if (angularDimOptions.m_measureInside)
      { 
        // The intersection of the two lines is the center of the arc dimension
        XYZ center = irr.get_Item( 0 ).XYZPoint;

        // Compute the start and end point of the arc dimension so that the arc dimension is located between the two lines and the arc container is placed on the middle of the angle
        XYZ containerCenter = (curveAtSeg2Idx.GetEndPoint(0) + curveAtSeg2Idx.GetEndPoint(1)) / 2;

        //Calculation of bend angle
        double bendAngle = Math.Abs(Math.PI - (curveAtSeg2Idx.GetEndParameter(1) - curveAtSeg2Idx.GetEndParameter(0)));
        //Calculation of bending radius
        double bendingRadius = curveAtSeg2Idx.GetEndPoint(0).DistanceTo(curveAtSeg2Idx.GetEndPoint(1))/2; 
        //Calculate offset for dimension text
        double arcDimensionOffset =  bendingRadius / Math.Tan(bendAngle/2);

        //Add a textent offset to get readable dimension text
        arcDimensionOffset += angularDimOptions.m_dimArcOffset; 

        // Arc length is radius times angle. If it is at or under the short curve tolerance,
        // Arc.Create would reject the arc, so the radius is raised to give a length of 1.1 times
        // the tolerance.
        if (MathUtils.isLessOrAlmostEqualThan(arcDimensionOffset*bendAngle,m_doc.Application.ShortCurveTolerance))
        {
          arcDimensionOffset = m_doc.Application.ShortCurveTolerance*1.1 / bendAngle;
        }

        // Offset the fillet end point by the default side offset units 
        thirdPtDimArc = center + arcDimensionOffset * (containerCenter - center).Normalize();  

        // Compute start point of dimension arc and construct an arc 
        // used as guide to retrieve the actual points on lines dimensioned
        Arc arcGuide = Arc.Create(center, arcDimensionOffset, 0, 2 * Math.PI, curveAtSeg2Idx.XDirection, curveAtSeg2Idx.YDirection );

        // Grab the two points on the two lines dimensioned using the guide arc for determining start and end points
        unboundLine1.Intersect( arcGuide, out irr );

        // An unbound line crosses the full guide circle twice; the hit nearest the fillet start is
        // the one on the bar side.
        double minPtDistance = double.MaxValue;
        
        for( int ip = 0; ip < irr.Size; ip++ )
        {
          XYZ point = irr.get_Item( ip ).XYZPoint;

          double ptDistance = point.DistanceTo (curveAtSeg2Idx.GetEndPoint (0));  
          if (MathUtils.isStrictlyLessThan(ptDistance, minPtDistance))
          {
            startDimPt = point;
            minPtDistance = ptDistance;
          }
        }

        // No intersection with the guide circle means no arc can be built.
        if (startDimPt == null)
          return null;

        unboundLine2.Intersect( arcGuide, out irr );

        // Same choice for the second line, measured against the fillet end.
        minPtDistance = double.MaxValue;
        
        for( int ip = 0; ip < irr.Size; ip++ )
        {
          XYZ point = irr.get_Item( ip ).XYZPoint;
          
          double ptDistance = point.DistanceTo (curveAtSeg2Idx.GetEndPoint (1));
          if (MathUtils.isStrictlyLessThan(ptDistance, minPtDistance))
          {
            endDimPt = point;
            minPtDistance = ptDistance;
          }
        }

        if (endDimPt == null)
          return null;
      }
      else
      { 
        XYZ intersec = irr.get_Item (0).XYZPoint;

        // A zero offset would put both end points on the intersection, so a small fixed distance
        // is used instead.
        double distFromIntersection = MathUtils.AlmostEqual(angularDimOptions.m_dimArcOffset, 0) ? 1/1000.0 : angularDimOptions.m_dimArcOffset;
            
        // Offset the curve of defined dimension offset units
        startDimPt = intersec + line1.Direction.Normalize()*distFromIntersection;
        //also to make sure that the arc is in the same plane
        endDimPt = intersec + line2.Direction.Normalize()*distFromIntersection;
        
        //create a 90deg arc where the segments are touching the points at a /2rad = /4 rad.
        double halfAngleLen = endDimPt.DistanceTo(startDimPt)/2;

        // Midpoint of the chord between the two end points.
        XYZ intermedPtArc = startDimPt + (endDimPt - startDimPt).Normalize()*halfAngleLen;
        // Moving the midpoint away from the intersection by half the chord gives the third point
        // of the arc, so it bulges outward.
        thirdPtDimArc = intermedPtArc + (intermedPtArc - intersec).Normalize()*halfAngleLen;
        // A half circle over this chord is about pi times half the chord long. If that is at or
        // under the short curve tolerance, the points are scaled out from the intersection so the
        // length reaches 1.1 times the tolerance.
        if (MathUtils.isLessOrAlmostEqualThan(Math.PI*halfAngleLen,m_doc.Application.ShortCurveTolerance))
        {
          double arcLenTargeted = m_doc.Application.ShortCurveTolerance*1.1/Math.PI;
          double scaling = arcLenTargeted/halfAngleLen;
          startDimPt = intersec + line1.Direction.Normalize()*distFromIntersection*scaling;
          //also to make sure that the arc is in the same plane
          endDimPt = intersec + line2.Direction.Normalize()*distFromIntersection*scaling;
          
          //create a 90deg arc where the segments are touching the points at a /2rad = /4 rad.
          halfAngleLen = arcLenTargeted;

          intermedPtArc = startDimPt + (endDimPt - startDimPt).Normalize()*halfAngleLen;
          thirdPtDimArc = intermedPtArc + (intermedPtArc - intersec).Normalize()*halfAngleLen;
        }
      }

      // The arc passes through the three points in order: start, end, then the point on the arc.
      Arc shapeDimArc  = Arc.Create(startDimPt, endDimPt, thirdPtDimArc);

      //Move text either to the inside or outside
      //If the parameter keep text outside is set to false, flip the text to the inside of the dimension arc
      if (!angularDimOptions.m_keepTextOutside)
      {
        //The direction of the dimension and the direction of the dimension text to the center of the arc decide if the dimension text is shown on the outside or the inside
        //We can check this by calculating the dot product of these two directions
        XYZ dimensionDirection = (endDimPt - startDimPt).Normalize();
        // The direction from the arc centre to its middle point, compared with the chord
        // direction, tells which side the text faces.
        XYZ dimTextDirection = (thirdPtDimArc - shapeDimArc.Center).Normalize();
        bool isInside = isDimesionTextOrientedToInside(dimensionDirection, dimTextDirection);
        
        //If the dimension text is not oriented to the outside, move the text to the outside
        if(isInside)
        {
          // The offset of one text height plus a gap moves the arc so the text clears the bar.
          Curve offsetCurve = shapeDimArc.CreateOffset(getTextHeightPlusOffset(), shapeDimArc.Normal.Normalize()) as Arc;
          shapeDimArc = offsetCurve as Arc;  
        }    
      }

      string label = "";

      if (!m_showParametersName)
      {
        // AngleTo gives an unsigned angle in radians, between 0 and pi.
        double defaultAngle = line1.Direction.AngleTo(line2.Direction);

        // Search if angle value varies among the subelements
        bool defaultAngleVaries = false;

        // Subelement 0 is the bar drawn; the others are only compared with it. A missing or
        // non-line curve in any of them drops the whole dimension.
        for (int i = 1; i < m_subElems.Count; i++)
        {
          Element elem = m_doc.GetElement(m_subElems[i].ElementId);
          var curves = ReinforcementUtilities.ReinfUtilitiesWrapper.GetTransformedCenterlineCurvesAtIndex(elem, false, false, RVTReinforcementFilletingOptions.FilleratedHooks, MultiplanarOption.IncludeOnlyPlanarCurves, RebarUtils.getValidSubelementKey(m_subElems[i].SubelementKey, elem));
          
          // curveIdx is the bend, so the lines on either side of it are at curveIdx - 1 and
          // curveIdx + 1.
          if (curveIdx - 1 < 0 || curves.Count <= curveIdx + 1)
            return null;

          Line line1Tmp = curves[curveIdx - 1] as Line;
          Line line2Tmp = curves[curveIdx + 1] as Line;

          if (line1Tmp == null || line2Tmp == null)
            return null;

          if (!MathUtils.AlmostEqual(defaultAngle, line1Tmp.Direction.AngleTo(line2Tmp.Direction)))
          {
            defaultAngleVaries = true;
            break;
          }
        }
          
        // When all bars agree, the label stays empty; when any differs, the varies text is shown
        // instead.
        label = defaultAngleVaries ? m_variesText : "";
      }
      else
      {
        label = textExtracted;
      }

      GeometryObject shapeDim = ReinforcementUtilities.BendingDetailInternals.CreateAngularDimension(m_view, m_dimType, shapeDimArc, line1, line2, label);

      // Evaluating at 0.5 (normalized) gives the arc's middle point, and the vector from the
      // centre to it sets the text side.
      ReinforcementUtilities.BendingDetailInternals.AlterDimensionGraphics(angularDimOptions.m_keepTextOutside, shapeDimArc, shapeDimArc.Evaluate(0.5, true) - shapeDimArc.Center, "", "", m_doc, m_modelToSheetScale, false, shapeDim);
      return shapeDim;
    }

    private string getAngularParamName(int segmentNumber)
    {
      // Only shapes defined by segments carry angle constraints.
      RebarShapeDefinitionBySegments rebShapeDefBySegs = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
      
      if (rebShapeDefBySegs == null)
        return "";

      if (segmentNumber < 0 || segmentNumber >= rebShapeDefBySegs.NumberOfSegments)
        return "";

      RebarShapeSegment rebSegment = rebShapeDefBySegs.GetSegment(segmentNumber);
      IList<RebarShapeConstraint> constraints = rebSegment.GetConstraints();
      // The first angle-from-fixed-direction constraint on the segment gives the name. An empty
      // result tells the caller to skip the dimension.
      foreach (var cstr in constraints)
      {
        RebarShapeConstraintAngleFromFixedDir fromFixed = cstr as RebarShapeConstraintAngleFromFixedDir;
        if (fromFixed != null)
        {
          ElementId paramId = fromFixed.GetParamId();
          Element elem = m_doc.GetElement(paramId);
          return elem != null? elem.Name : "";
        }
      }
      return "";
    }
    #region public helper methods

    /// <summary>
    /// This method gets the annotations of the shapes of a given bar.
    /// </summary>
    /// <param name="barData">Data of the currently selected bar in Revit model</param>
    /// <param name="dimType">Dimension type of annotations that will be used to draw</param>
    /// <param name="variesText">Text will be shown instead of dimension value when value is diffrerent on bars</param>
    /// <returns name="graphics">Array of reinforcing bar graphics aggregated </returns>
    public static IList<GeometryObject> computeDimensions(IList<ReinfSubelement> subElems, Document doc, ElementId viewId, BarData barData, DimensionType dimType,
                                                              string variesText, bool showParametersName, bool show3dBarsAsIsometric, bool showMinimumMaximum, SegmentLengthDimOptions dimOptions)
    {
      // Static entry point; all per-call state lives in this instance.
      TextUtils textUtils = new TextUtils(subElems, doc, viewId, barData, dimType, variesText, showParametersName, show3dBarsAsIsometric, showMinimumMaximum);
      return textUtils.computeSegDimensionsInternal(dimOptions);
    }
    #endregion

    #region private methods

    private IList<GeometryObject> computeSegDimensionsInternal(SegmentLengthDimOptions dimOptions)
    { 
      IList<GeometryObject> graphics = new List<GeometryObject>();
  
      // With no subelements, document or shape, an empty list is returned.
      if (m_subElems.Count == 0 || m_doc == null || m_rebarShape == null)
        return graphics;

      // The first subelement is the one whose geometry is dimensioned.
      var elemToBendIn = m_doc.GetElement(m_subElems[0].ElementId);
      int subKey = RebarUtils.getValidSubelementKey(m_subElems[0].SubelementKey, elemToBendIn);
      
      IList<SegmentInfo> allSegments = computeAllSegments(elemToBendIn, subKey, false);

      bool checkDuplicate = isMultiplanarDuplicateWithConnectorAtStart();

      // to ensure proper scheduling we need to place the hook values after all the segment values
      int hookAtStartSegValue = -1;

      // compute all dimensions and append to the referenced graphics list
      for (int segIdx = 0; segIdx < allSegments.Count; segIdx++)
      {
        SegmentInfo segInfo = allSegments[segIdx];

        // hold hook until all other values are placed
        if (segInfo.type == SegmentType.hookAtStart)
        {
          // Only the last start hook found is kept. Its dimension is appended after all segment
          // values.
          hookAtStartSegValue = segIdx;
          continue;
        }

        computeOneSegmentDimension(allSegments, segIdx, checkDuplicate, dimOptions, ref graphics);
      }

      // place start hook value
      if (hookAtStartSegValue != -1)
      {
        computeOneSegmentDimension(allSegments, hookAtStartSegValue, checkDuplicate, dimOptions, ref graphics);
      }

      // Extra dimensions defined by the shape are appended after the segment and hook dimensions.
      if (dimOptions.m_otherDimsEnabled)
      {
        generateListeningDimensions(allSegments, dimOptions, ref graphics);
      }
      
      return graphics;
    }

    private void generateListeningDimensions(IList<SegmentInfo> allSegments, SegmentLengthDimOptions dimOptions, ref IList<GeometryObject> allgraphics)
    {
      var rebShapeDefBySegs = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;

      if (rebShapeDefBySegs == null)
        return;
      
      // this is a heavy function so editing shape won't call it, only changing dimension settings
      IList<ReinforcementUtilities.ListeningDimensionInfo> allListeningDimInfos = ReinforcementUtilities.ReinfUtilitiesWrapper.GetListeningDimensionInfos(m_rebarShape);

      // no listening dimension in this shape
      if (allListeningDimInfos == null || allListeningDimInfos.Count == 0)
        return;

      // All centerlines curves that contain hook in the same plane
      // Converting in legacy mode (in plane) that would match multiplanar mode depending on the context (multiplanar required? is it multiplanar or not?)
      IList<Curve> currentCenterlines = getCenterlinesWithHookInSamePlane(m_curves, m_centerlinesPlaneNormal,m_hookAtStart, m_hookAtEnd, m_rebarShape.GetMultiplanarDefinition());
      
      //in legacy mode it is not isometric that we'll want to process, but rather the non isometric curves.
      Transform isometricToNonIsometric = dimOptions.m_isometricTransformation.Inverse;

      //bend in multiplanar projected as if in plane, legacy mode
      IList<Curve> centerlinesNonIsometric = new List<Curve>();
      // The inverse of the isometric transform brings the curves back into the flat layout the
      // shape definition uses.
      foreach(Curve isometricCurve in currentCenterlines)
      {
        centerlinesNonIsometric.Add(isometricCurve.CreateTransformed(isometricToNonIsometric));
      }

      foreach(var dimInfo in allListeningDimInfos)
      {
        int segmentAtStartParam = -1;
        int segmentAtEndParam = -1;

        // Only plain segments are matched to the dimension edges, and the search stops once both
        // edges are found.
        for (int i = 0; i < allSegments.Count; i++)
        {
          if (allSegments[i].type == SegmentType.segment && allSegments[i].segmentNumber == dimInfo.edgeIdAtStart)
          {
            segmentAtStartParam = i;
          }
          if (allSegments[i].type == SegmentType.segment && allSegments[i].segmentNumber == dimInfo.edgeIdAtEnd)
          {
            segmentAtEndParam = i;
          }
          if (segmentAtStartParam != -1 && segmentAtEndParam != -1)
            break;
        }

        // A dimension whose edges are not both present among the segments is skipped.
        if (segmentAtStartParam != -1 && segmentAtEndParam != -1)
        {
          //segment info test
          SegmentInfo segInfoAtStart = allSegments[segmentAtStartParam];
          SegmentInfo segInfoAtEnd = allSegments[segmentAtEndParam];

          XYZ dimDirInCellRotated = dimOptions.m_familyToViewTrf.OfVector(dimInfo.dimDir);
          // When the detail is rotated to fit the schedule cell, the dimension direction turns the
          // same quarter turn.
          if (!dimOptions.m_rotAt90ToFitScheduleCell.IsIdentity)
          {
            //rotate direction if we also rotated the dimension to not land on the text a second time
            Transform rotated = Transform.CreateRotation(m_viewNorm, Math.PI / 2);
            dimDirInCellRotated = rotated.OfVector(dimDirInCellRotated);
          }
          // This is the direction the reference lines are turned to, perpendicular to the measured
          // direction in the view plane.
          XYZ normalPerpendicularToDim = dimDirInCellRotated.CrossProduct(m_viewNorm).Normalize();

          // A vertex id of -1 means the whole edge is referenced. The start edge then uses end 0
          // and the end edge uses end 1.
          int startSegEnd = dimInfo.vertexIdAtStart == -1 ? 0 : dimInfo.refOnEgdeAtStart;
          int endSegEnd =  dimInfo.vertexIdAtEnd == -1 ? 1 : dimInfo.refOnEgdeAtEnd;

          //the +1 is there to jump the custom fillet if needs to.
          var linesToPlaceDimensionBetweenNoIso = GetReferenceLineForListeningDimension(m_hookAtStart != ElementId.InvalidElementId ? segInfoAtStart.segmentNumber + 1 : segInfoAtStart.segmentNumber, true, startSegEnd, normalPerpendicularToDim, dimInfo, centerlinesNonIsometric);
          var linesToPlaceDimensionBetweenEnd = GetReferenceLineForListeningDimension(m_hookAtStart != ElementId.InvalidElementId ? segInfoAtEnd.segmentNumber + 1 : segInfoAtEnd.segmentNumber, false, endSegEnd, normalPerpendicularToDim, dimInfo, centerlinesNonIsometric);

          //Unbounded lines that goes to the end of the bar (because dimension may not be extending to up to the extremities)
          var unboundedLine1 = Line.CreateUnbound(linesToPlaceDimensionBetweenNoIso.GetEndPoint(0), linesToPlaceDimensionBetweenNoIso.Direction);
          var unboundedLine2 = Line.CreateUnbound(linesToPlaceDimensionBetweenEnd.GetEndPoint(0), linesToPlaceDimensionBetweenEnd.Direction);
          
          //In 3d mode, they would be 3d, so we want to flatten these segments and also the direction vector, to ensure that we do place the right 
          Curve segmentAtStartFlat = segInfoAtStart.curve.CreateTransformed(isometricToNonIsometric);
          Curve segmentAtEndFlat = segInfoAtEnd.curve.CreateTransformed(isometricToNonIsometric);
          
          Transform segmentAtStartFlatFirstDeri = segmentAtStartFlat.ComputeDerivatives(0.5, true);// take the midpoint tangent
          Transform segmentAtEndFlatFirstDeri = segmentAtEndFlat.ComputeDerivatives(0.5, true); // take the midpoint tangent
          
          // Each reference point is projected onto the other side's line. A null result means the
          // dimension line cannot be placed, so this dimension is skipped.
          IntersectionResult inters1 = unboundedLine2.Project(segmentAtStartFlat.GetEndPoint(startSegEnd));
          IntersectionResult inters2 = unboundedLine1.Project(segmentAtEndFlat.GetEndPoint(endSegEnd));

          if (inters2 == null || inters1 == null)
          {
            //could not find intersections between projection and lines orthogonal to dimension line on points that we need to ensure that the dimension line will go beyond
            continue;
          }

          XYZ segPt1Flat = inters1.XYZPoint;
          XYZ segPt2Flat = inters2.XYZPoint;
          Line dimLine = null;
          
          //if the curves are parallel, we cannot use the cross-product which would lead to a vector with 0,0,0 coordinates
          if (MathUtils.IsParallelTo(normalPerpendicularToDim, segmentAtStartFlatFirstDeri.BasisX) && MathUtils.IsParallelTo(normalPerpendicularToDim, segmentAtEndFlatFirstDeri.BasisX))
          {
            //case where both segment are parallel
            if (MathUtils.isStrictlyLessThan(inters1.Parameter, segmentAtEndFlat.GetEndParameter(0)) || MathUtils.isStrictlyGreatherThan(inters1.Parameter, segmentAtEndFlat.GetEndParameter(1)))
            {
              //if the projection is not within the parameters of segmentAtEndFlat then we need to orient it with segmentAtEndFlat and get in the right direction from there to get a useful 
              //line to un-off-set the dimension
              dimLine = Line.CreateUnbound(segmentAtStartFlat.GetEndPoint(startSegEnd), (segPt1Flat - segmentAtStartFlat.GetEndPoint(startSegEnd)).Normalize());
            }
            else
            {
              //if within the parameters of the curve, we need to get a line that goes from the not projected reference point to the projected reference point
              dimLine = Line.CreateUnbound(segmentAtEndFlat.GetEndPoint(endSegEnd), (segPt2Flat - segmentAtEndFlat.GetEndPoint(endSegEnd)).Normalize());
            }
          }
          else
          {
            //compute whether normal of projection on segmentAtStart is in same normal than the vector coming from segmentAtStart toward segmentAtEnd.
            XYZ segment1MidPtWithOfs = (segmentAtStartFlat.GetEndPoint(0) + segmentAtStartFlat.GetEndPoint(1)) / 2 + segInfoAtStart.upDirection;
            // The sign of the cross product along the view normal tells on which side of the start
            // segment a point lies. The first sign is taken from the segment's up side, the second
            // from the projected end point.
            int oriSign = Math.Sign(segmentAtStartFlatFirstDeri.BasisX.Normalize().CrossProduct((segment1MidPtWithOfs - segmentAtStartFlat.GetEndPoint(0)).Normalize()).DotProduct(m_viewNorm));
            int oriSignTested = Math.Sign(segmentAtStartFlatFirstDeri.BasisX.Normalize().CrossProduct((segPt2Flat - segmentAtStartFlat.GetEndPoint(0)).Normalize()).DotProduct(m_viewNorm));
            
            //create a line from start to projection
            if (oriSignTested == oriSign)
            {
              dimLine = Line.CreateUnbound(segmentAtEndFlat.GetEndPoint(endSegEnd), (segPt2Flat - segmentAtEndFlat.GetEndPoint(endSegEnd)).Normalize());
            }
            else
            {
              dimLine = Line.CreateUnbound(segmentAtStartFlat.GetEndPoint(startSegEnd), (segPt1Flat - segmentAtStartFlat.GetEndPoint(startSegEnd)).Normalize());
            }
          }
          
          System.String strForValue = "";
          System.String strForTol = "";

          getParameterValueFormated(out strForValue, out strForTol, dimInfo.paramId, false, false, false, false);

          //create my origin reference point 
          XYZ refPointMidCurvesFlat = null;
          // The direction from the centre of the drawing box toward the dimension line tells which
          // side of the shape the dimension sits on.
          Outline outlineGeneratedByDrawing = MathUtils.GetCurvesOutline(centerlinesNonIsometric, m_view); // 3d box depth=0
          XYZ projOnLineDimWithFlat = dimLine.Project((outlineGeneratedByDrawing.MinimumPoint+outlineGeneratedByDrawing.MaximumPoint)/2).XYZPoint;
          refPointMidCurvesFlat = (projOnLineDimWithFlat - (outlineGeneratedByDrawing.MinimumPoint + outlineGeneratedByDrawing.MaximumPoint) / 2).Normalize();

          // The lines are worked out flat and then returned to the drawing's own space.
          Transform revert = isometricToNonIsometric.Inverse;

          unboundedLine1 = linesToPlaceDimensionBetweenNoIso.CreateTransformed(revert) as Line;
          unboundedLine2 = linesToPlaceDimensionBetweenEnd.CreateTransformed(revert) as Line;
          dimLine = dimLine.CreateTransformed(revert) as Line;

          if (unboundedLine1 == null || unboundedLine2 == null || dimLine == null)
            continue;

          
          double currentDist = dimOptions.m_segmentLengthDimensionsOffset;
          //add the height of the segment at the beginning since all have been placed
          for (int i = segmentAtStartParam; i < segmentAtEndParam; i++)
          {
            if(allSegments[i].type == SegmentType.segment &&
                  //if the normal points in the opposite direction, no height need to be considered, this may happen on a diagonal line
                  (!MathUtils.isLessOrAlmostEqualThan(allSegments[i].upDirection.DotProduct(refPointMidCurvesFlat), 0)))
            {
              currentDist += getTextHeightPlusOffset();
              break;
            }
          }

          generateLinearDimension(unboundedLine1, unboundedLine2, dimLine, strForValue, strForTol, currentDist, false, dimOptions.m_keepTextOutside, false, refPointMidCurvesFlat, isometricToNonIsometric, dimOptions.m_refLinesGStyleId, ref allgraphics);
        }
      }
    }
    /// <summary>
    /// This helper function output the graphics that are necessary to place a dimension between the first/second segment of the rebar shape's definition
    /// </summary>
    private Line GetReferenceLineForListeningDimension(int segmentNumber, bool segmentAtStart, int segEnd, XYZ refDir, ReinforcementUtilities.ListeningDimensionInfo dimInfo, IList<Curve> centerlinesNonIsometric)
    {
      //even segment index is actually a line.
      int segIdxInLegacyCenterlines = 2 * segmentNumber;
      if (segIdxInLegacyCenterlines < 0 || segIdxInLegacyCenterlines >= centerlinesNonIsometric.Count || !(centerlinesNonIsometric[segIdxInLegacyCenterlines] is Line))
        return null;

      //provide support for endpoints, to provide to the dimension only a segment that has an endpoint but not a start point (since rotation is around start point)
      //option for either a segment that has only start as reference or end as reference
      if ((dimInfo.vertexIdAtStart == -1 && segmentAtStart)  ||
          (dimInfo.vertexIdAtEnd == -1 && !segmentAtStart))
      {
        XYZ vecNormPointingToExterior = getSegExteriorDir(centerlinesNonIsometric, segmentNumber, segEnd == 1);
        // When the whole edge is referenced, the line is moved half a bar diameter outward, so the
        // dimension measures to the bar's outer face.
        return centerlinesNonIsometric[segIdxInLegacyCenterlines].CreateTransformed(Transform.CreateTranslation(vecNormPointingToExterior * (m_barDiameter / 2))) as Line;
      }
           
      Line lineAtTangentForm = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReferenceLineForMeasuringSegment(segmentNumber, segEnd == 0, centerlinesNonIsometric, m_view.ViewDirection, m_barDiameter, m_outOfPlaneBendDiameter, m_hookAtStart, m_hookAtEnd) as Line;
      // The reference line is turned in the view plane until it lies along refDir, pivoting on its
      // midpoint.
      double rotationAngle = lineAtTangentForm.Direction.AngleOnPlaneTo(refDir, m_view.ViewDirection);

      Transform transRot = Transform.CreateRotationAtPoint(m_view.ViewDirection, rotationAngle, lineAtTangentForm.Evaluate(0.5, true));
      Line lineRotated = lineAtTangentForm.CreateTransformed(transRot) as Line;
      
      //a line has been created, if after rotation, the point at extremity 0 is further than point at extremty 1 (on the line "indicator", 
      // then we use the extremity by default sitting on the line "indicator")
      int indexExtremty = MathUtils.isStrictlyGreatherThan(getSegExteriorDir(centerlinesNonIsometric, segmentNumber, segEnd == 1).DotProduct(lineAtTangentForm.Direction), 0) ? 1 : 0;
      XYZ pt = MathUtils.isStrictlyLessThan(lineAtTangentForm.GetEndPoint(indexExtremty).DistanceTo(lineRotated.GetEndPoint(0)), lineAtTangentForm.GetEndPoint(indexExtremty).DistanceTo(lineRotated.GetEndPoint(1))) ? lineRotated.GetEndPoint(0) : lineRotated.GetEndPoint(1);

      // The rotated line is moved so that its end nearest the chosen extremity lands exactly on
      // it.
      return lineRotated.CreateTransformed(Transform.CreateTranslation(lineAtTangentForm.GetEndPoint(indexExtremty) - pt)) as Line;
    }

    #endregion
  }
}
