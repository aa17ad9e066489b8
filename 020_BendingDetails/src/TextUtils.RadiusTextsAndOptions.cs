/*
 * Reads text styling from a dimension type and builds formatted radius or diameter strings for the
 * bent parts of a rebar shape, and declares the option and segment records used by the drawing
 * routines. getArcRadiusFromShapeParamFormatted picks a reader by segment type; each reader looks
 * for a radius, diameter or 180-degree bend radius constraint in the shape definition and passes
 * its parameter to getParameterValueFormated. When no text results and parameter names are not
 * being shown, the value is measured from the bar's transformed centerline arc instead. All
 * readers share class fields: m_dimType, m_rebarShape, m_doc, m_subElems, m_curves,
 * m_modelToSheetScale and m_showParametersName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ReinforcementUtilities;
using Autodesk.Reinforcement.Utilities;

namespace BendingDetails
{
  partial class TextUtils
  {   
    /// <summary>
    /// Uses inputDimType when given, else m_dimType. If the font name comes out empty or the size
    /// is zero or below, every output is replaced by a fixed Arial fallback with a black color and
    /// an invalid owner id. So callers always get a usable font and a positive size.
    /// </summary>
    void getTextproperties(out ElementId ownerId, out string strFontName, out double textSize, out Color color, DimensionType inputDimType = null)
    {
      DimensionType type = (inputDimType != null) ? inputDimType : m_dimType;
      ownerId  = (type != null) ? type.Id : ElementId.InvalidElementId;
      strFontName = "";
      textSize = 0.0;
      color = new Color(0,0,0);
      if (type != null)
      {
        ownerId = type.Id;
        Parameter textFont = type.GetParameter(ParameterTypeId.TextFont);
        strFontName = (textFont == null) ? "" : textFont.AsString();
        Parameter textSizeParam = type.GetParameter(ParameterTypeId.TextSize);
        textSize = (textSizeParam == null) ? 0.0 : textSizeParam.AsDouble();
        Parameter colorParam = type.GetParameter(ParameterTypeId.LineColor);
        // The packed integer is split by shifts. For 0x0000FF the low byte is 255, so the result
        // is Color(255,0,0). The bits 16–23 byte goes into the third Color component.
        int colorValue = (colorParam == null) ? 0 : colorParam.AsInteger();
        byte red = Convert.ToByte((colorValue >> 16) & 0xff);
        byte green = Convert.ToByte((colorValue >> 8) & 0xff);
        byte blue = Convert.ToByte(colorValue & 0xff);
        color = new Color(blue, green, red);
      }
      if (strFontName.CompareTo("") == 0 || MathUtils.isLessOrAlmostEqualThan(textSize, 0))
      {
        ownerId = ElementId.InvalidElementId;
        strFontName = "Arial";
        textSize = 0.008202099737532808;
        color = new Color(0,0,0);
      }
    }
    /// <summary>
    /// Converts the dimension type's sheet-space text size and text-to-line distance into model
    /// space by dividing by m_modelToSheetScale. It returns one and a half text heights plus the
    /// offset. Example: size 0.01, offset 0.005, scale 0.02 gives 0.5 and 0.25, so the result is
    /// 0.75 + 0.25 = 1.0.
    /// </summary>
    double getTextHeightPlusOffset()
    {
      if (m_dimType == null)
        return 0.0;
      Parameter textSizeParam = m_dimType.GetParameter(ParameterTypeId.TextSize);
      // The conditional binds looser than the multiplication, so only the parameter value is
      // scaled and a missing parameter yields 0.0.
      var textSize = (textSizeParam==null)?0.0:textSizeParam.AsDouble() * (1.0 / m_modelToSheetScale);
      Parameter textOffset = m_dimType.GetParameter(ParameterTypeId.TextDistToLine);
      var textOffsetValue = (textOffset == null) ? 0.0 : textOffset.AsDouble() * (1.0 / m_modelToSheetScale);
      return 1.5 * textSize + textOffsetValue;
    }

    /// <summary>
    /// Dispatches by segment type to the matching constraint reader. Types outside the three groups
    /// leave the content empty. obtainedFromRadiusConstraint is set only by those readers; the
    /// centerline fallback never changes it.
    /// </summary>
    void getArcRadiusFromShapeParamFormatted(SegmentInfo segInfo, bool wantDiameterValue, out bool obtainedFromRadiusConstraint, out string strContent, out string strAlternateContent)
    {
      obtainedFromRadiusConstraint = false;
      strContent = "";
      strAlternateContent = "";
      if (segInfo.type == SegmentType.customFillet || segInfo.type == SegmentType.customFilletOtherMultiplanar)
      {
        getCustomFilletRadius(segInfo.segmentNumber, wantDiameterValue, out obtainedFromRadiusConstraint, out strContent, out strAlternateContent);
      }
      else if (segInfo.type == SegmentType.arc || segInfo.type == SegmentType.lappedCircleOverlap || segInfo.type == SegmentType.arcOtherMultiplanar)
      {
        getRadiusForArcDefinition(wantDiameterValue, out obtainedFromRadiusConstraint, out strContent, out strAlternateContent);
      }
      else if (segInfo.type == SegmentType.fakeSegment || segInfo.type == SegmentType.fakeSegmentOtherMultiplanar)
      {
        getFakeSegmentRadius(segInfo.segmentNumber, wantDiameterValue, out obtainedFromRadiusConstraint, out strContent, out strAlternateContent);
      }
      // With parameter names shown, an empty result is returned as is rather than replaced by a
      // measured number.
      if (m_showParametersName) return;

      if (strContent == "")
      {
        getArcRadiusFromCenterlinesFormatted(segInfo, wantDiameterValue, out  strContent, out  strAlternateContent);
      }
    }

    /// <summary>
    /// Looks at the shape vertex whose index equals the segment number. It takes the first radius
    /// or diameter constraint bound to a valid parameter. Constraints with an invalid parameter id
    /// are skipped, and the loop goes on to later ones.
    /// </summary>
    void getCustomFilletRadius(int segmentNumber, bool wantDiameterValue, out bool obtainedFromRadiusConstraint, out string strContent, out string strAlternateContent)
    {
      strContent = "";
      strAlternateContent = "";
      obtainedFromRadiusConstraint = false;
      RebarShapeDefinitionBySegments rebarShapeDefinition = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
      if (rebarShapeDefinition == null || segmentNumber >= rebarShapeDefinition.NumberOfSegments)
        return;

      // For a multiplanar duplicate whose connector is at the start, segment order is mirrored.
      // With 5 segments, segment 1 maps to 3.
      if (isMultiplanarDuplicateWithConnectorAtStart())
      {
        segmentNumber = rebarShapeDefinition.NumberOfSegments - segmentNumber - 1;
      }
      RebarShapeVertex vertex = rebarShapeDefinition.GetVertex(segmentNumber);
      if (vertex == null)
        return;

      IList<RebarShapeConstraint> constraints = vertex.GetConstraints();
      foreach (RebarShapeConstraint constraint in constraints)
      {
        RebarShapeConstraintDiameter diameterConstraint = constraint as RebarShapeConstraintDiameter;
        RebarShapeConstraintRadius radiusConstraint = constraint as RebarShapeConstraintRadius;
        if (diameterConstraint != null || radiusConstraint != null)
        {
          // Tells the caller whether the value came from a radius constraint (true) or a diameter
          // constraint (false).
          obtainedFromRadiusConstraint = (radiusConstraint != null);
          ElementId paramId = (diameterConstraint != null) ? diameterConstraint.GetParamId() : radiusConstraint.GetParamId();
          if (paramId != ElementId.InvalidElementId)
          {
            // The first two flags mark a mismatch between the requested kind and the constraint
            // kind: a diameter wanted from a radius, or a radius wanted from a diameter. The last
            // two pass which kind is requested.
            bool wantRadialValue = wantDiameterValue && radiusConstraint != null;
            bool wantDiameterDimValue = !wantDiameterValue && diameterConstraint != null;
            getParameterValueFormated(out strContent, out strAlternateContent, paramId, wantRadialValue, wantDiameterDimValue, !wantDiameterValue, wantDiameterValue);
            return;
          }
        }
      }
    }

    /// <summary>
    /// Same selection as getCustomFilletRadius, but it reads constraints of the whole arc
    /// definition instead of a vertex. It expects the shape to be defined by arc, since it is
    /// reached only for arc-like segment types.
    /// </summary>
    void getRadiusForArcDefinition(bool wantDiameterValue, out bool obtainedFromRadiusConstraint, out string strContent, out string strAlternateContent)
    {
      obtainedFromRadiusConstraint = false;
      strContent = "";
      strAlternateContent = "";
      RebarShapeDefinitionByArc rebarShapeDefinition = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionByArc; 
      IList<RebarShapeConstraint> constraints = rebarShapeDefinition.GetConstraints();
      foreach (RebarShapeConstraint constraint in constraints)
      {
        RebarShapeConstraintDiameter diameterConstraint = constraint as RebarShapeConstraintDiameter;
        RebarShapeConstraintRadius radiusConstraint = constraint as RebarShapeConstraintRadius;
        if (diameterConstraint != null || radiusConstraint != null)
        {
          obtainedFromRadiusConstraint = (radiusConstraint != null);
          ElementId paramId = (diameterConstraint != null) ? diameterConstraint.GetParamId() : radiusConstraint.GetParamId();
          if (paramId != ElementId.InvalidElementId)
          {
            bool wantRadialValue = wantDiameterValue && radiusConstraint != null;
            bool wantDiameterDimValue = !wantDiameterValue && diameterConstraint != null;
            getParameterValueFormated(out strContent, out strAlternateContent, paramId, wantRadialValue, wantDiameterDimValue, !wantDiameterValue, wantDiameterValue);
            return;
          }
        }
      }
    }

    /// <summary>
    /// Reads the 180-degree bend radius constraint attached to the segment itself.
    /// obtainedFromRadiusConstraint is true from the start, even on the early returns, because this
    /// constraint kind is always a radius. There is no return after formatting, so when several
    /// such constraints carry valid parameters, the last one decides the text.
    /// </summary>
    void getFakeSegmentRadius(int segmentNumber, bool wantDiameterValue, out bool obtainedFromRadiusConstraint, out string strContent, out string strAlternateContent)
    {
      obtainedFromRadiusConstraint = true;
      strContent = "";
      strAlternateContent = "";
      RebarShapeDefinitionBySegments rebarShapeDefinition = m_rebarShape.GetRebarShapeDefinition() as RebarShapeDefinitionBySegments;
      if (rebarShapeDefinition == null || segmentNumber >= rebarShapeDefinition.NumberOfSegments)
        return;

      if (isMultiplanarDuplicateWithConnectorAtStart())
      {
        segmentNumber = rebarShapeDefinition.NumberOfSegments - segmentNumber - 1;
      }
      RebarShapeSegment segment = rebarShapeDefinition.GetSegment(segmentNumber);
      if (segment == null)
        return;

      IList<RebarShapeConstraint> constraints = segment.GetConstraints();
      foreach (RebarShapeConstraint constraint in constraints)
      {
        RebarShapeConstraint180DegreeBendRadius radConstraint = constraint as RebarShapeConstraint180DegreeBendRadius;
        if (radConstraint != null)
        {
          ElementId paramId = radConstraint.GetParamId();
          if (paramId != ElementId.InvalidElementId)
          {
            // The constraint is a radius, so the only possible mismatch is a diameter request; a
            // diameter-to-radius conversion never applies.
            bool wantRadialValue = wantDiameterValue;
            bool wantDiameterDimValue = false;
            getParameterValueFormated(out strContent, out strAlternateContent, paramId, wantRadialValue, wantDiameterDimValue, !wantDiameterValue, wantDiameterValue);        
          }
        }
      }
    }

    /// <summary>
    /// Measures the bend from the geometry of each sub-element. It takes centerlines without
    /// filleting and with planar curves only, so segInfo.curveIdx indexes that list. One value per
    /// sub-element is collected and all of them are formatted together. If any sub-element fails
    /// the index or arc checks, the method returns with empty strings and formats nothing.
    /// </summary>
    void getArcRadiusFromCenterlinesFormatted(SegmentInfo  segInfo, bool wantDiameterValue, out string strContent, out string strAlternateContent)
    {
      strContent = "";
      strAlternateContent = "";
      IList<double> lstCenterlineRadius = new List<double>();
      for (int i = 0; i < m_subElems.Count; i ++)
      {//m_subElems has 2 elements only in case of lappedCircleBars
        Element barCandidate = m_doc.GetElement(m_subElems[i].ElementId);
        // The stored subelement key is checked against the loaded element before the bend data and
        // centerlines are read with it.
        var subElementKey = RebarUtils.getValidSubelementKey(m_subElems[i].SubelementKey, barCandidate);      
        RebarBendData bendData =  ReinforcementUtilities.ReinfUtilitiesWrapper.GetBendDataAtIndex(barCandidate, subElementKey);

        var myCenterlines = ReinforcementUtilities.ReinfUtilitiesWrapper.GetTransformedCenterlineCurvesAtIndex(barCandidate, false, false, RVTReinforcementFilletingOptions.OFF,
          MultiplanarOption.IncludeOnlyPlanarCurves, subElementKey);

        // A curveIdx of -1, the SegmentInfo default, ends here with empty output.
        if (segInfo.curveIdx < 0 || segInfo.curveIdx >= myCenterlines.Count) 
          return;
        Arc arcAux = myCenterlines[segInfo.curveIdx] as Arc;
        if (arcAux == null)
        {//fix for lappedCircle dim
          var barIsLappedCircle = RebarUtils.isLappedCircleBar(m_rebarShape);
          var barIsRebarFreeFrom = RebarUtils.isRebarFreeFrom(barCandidate);
          // Applies only when m_curves holds one more curve than the centerlines and the index is
          // the second-to-last of m_curves. Example: 5 curves and 4 centerlines with curveIdx 3
          // read centerline 2.
          if (barIsLappedCircle && barIsRebarFreeFrom && m_curves.Count == myCenterlines.Count + 1 && segInfo.curveIdx == m_curves.Count - 2)
            arcAux = myCenterlines[segInfo.curveIdx - 1] as Arc;
        }        
        if (arcAux == null)
          return;
        // The centerline runs through the bar's middle, so half the bar diameter is subtracted to
        // get the inner bend radius. Example: arc radius 0.1 and bar diameter 0.04 give 0.08, or
        // 0.16 when a diameter is wanted.
        double radiusValue = arcAux.Radius - bendData.BarModelDiameter / 2.0;
        if (wantDiameterValue)
          radiusValue *= 2.0;
        lstCenterlineRadius.Add(radiusValue);
      }    
      getParameterValueFormated(out strContent, out strAlternateContent, lstCenterlineRadius, null, !wantDiameterValue, wantDiameterValue);         
    }

    /// <summary>
    /// Per-segment record passed between layout and text routines. segmentNumber starts at -100 and
    /// curveIdx at -1 as "not set" markers. content and alternateContent start empty, which the
    /// radius readers treat as "no text yet".
    /// </summary>
    private class SegmentInfo
    {
      public SegmentType type;
      public int segmentNumber = -100;
      public int curveIdx = -1;
      public Curve curve;
      public string content = "";
      public string alternateContent = "";
      public XYZ position = new XYZ();
      public XYZ baseDirection = new XYZ();
      public XYZ upDirection = new XYZ();
      public double  additinalOffset;
      public bool hookOverlappedWithSegment;
      public IList<OrthogonalConstraintInfo> orthogonalConstraintInfos;
    }

    /// <summary>
    /// Holds the given centerline list and hook ids as passed, without copying them.
    /// </summary>
    public class BarData
    {
      public IList<Curve> m_centerlines;
      public XYZ m_centerlinesNormal;
      public bool m_almostClosedContour;
      public ElementId m_hookAtStart;
      public ElementId m_hookAtEnd;
      public double m_barDiameter;
      public BarData( IList<Curve> centerlines, XYZ centerlinesNormal, bool almostClosedContour, ElementId  hookAtStart, ElementId hookAtEnd, double barDiameter)
      {
        m_centerlines = centerlines;
        m_centerlinesNormal = centerlinesNormal;
        m_almostClosedContour = almostClosedContour;
        m_hookAtStart = hookAtStart;
        m_hookAtEnd = hookAtEnd;
        m_barDiameter = barDiameter;
      }
    }
    /// <summary>
    /// Dimension options for segment lengths. The constructor's parameter order differs from the
    /// field order: keepTextOutside is third and the offset fourth. orthogonalDimsEnabled is stored
    /// in m_otherDimsEnabled.
    /// </summary>
    public struct SegmentLengthDimOptions
    {
      public bool m_segmentLengthsAsDimensions;
      public bool m_segmentLengthsForArcsAsDimensions;
      public double m_segmentLengthDimensionsOffset;
      public bool m_segmentLengthForHooksEnabled;
      public bool m_keepTextOutside;
      public bool m_otherDimsEnabled;
      public bool m_barRepresentedAsRibbon;
      public bool m_curvesAreScaled;
      public Transform m_isometricTransformation;
      public Transform m_rotAt90ToFitScheduleCell;
      public ElementId m_refLinesGStyleId;
      public Transform m_familyToViewTrf;
      public SegmentLengthDimOptions( bool segmentLengthsAsDimensions, bool segmentLengthsForArcsAsDimensions, bool keepTextOutside, double segmentLengthDimensionsOffset,
       bool segmentLengthForHooksEnabled, bool orthogonalDimsEnabled, bool barRepresentedAsRibbon, bool curvesAreScaled, Transform isometricTransformation, ElementId refLinesGStyleId, Transform faimlyToViewTransform = null, Transform rotAt90ToFitScheduleCell = null)
      {
        m_segmentLengthsAsDimensions = segmentLengthsAsDimensions;
        m_segmentLengthsForArcsAsDimensions = segmentLengthsForArcsAsDimensions;
        m_segmentLengthDimensionsOffset = segmentLengthDimensionsOffset;
        m_segmentLengthForHooksEnabled = segmentLengthForHooksEnabled;
        m_keepTextOutside = keepTextOutside;
        m_otherDimsEnabled = orthogonalDimsEnabled;
        m_barRepresentedAsRibbon = barRepresentedAsRibbon;
        m_curvesAreScaled = curvesAreScaled;
        m_isometricTransformation = isometricTransformation;
        m_refLinesGStyleId = refLinesGStyleId;
        // Null transforms become Identity, so users of the struct can apply both without null
        // checks.
        m_rotAt90ToFitScheduleCell = (rotAt90ToFitScheduleCell != null) ? rotAt90ToFitScheduleCell : Transform.Identity;
        m_familyToViewTrf = (faimlyToViewTransform != null) ? faimlyToViewTransform : Transform.Identity;
      }
    }
    /// <summary>
    /// Angular dimension options; m_idxUnfolded is stored unchanged from the caller.
    /// </summary>
    public struct AngularDimOptions
    {
      public bool m_dimHooks;
      public bool m_hide90DegreeDims;
      public double m_dimArcOffset;
      public bool m_keepTextOutside;
      public bool m_measureInside;
      public int m_idxUnfolded;
      public AngularDimOptions(bool dimHooks, bool hide90DegreeDims, double dimArcOffset, bool keepTextOutside, bool measureInside, int idxUnfolded)
      {
        m_dimHooks = dimHooks;
        m_hide90DegreeDims = hide90DegreeDims;
        m_dimArcOffset = dimArcOffset;
        m_keepTextOutside = keepTextOutside;
        m_measureInside = measureInside;
        m_idxUnfolded = idxUnfolded;
      }
    }
    public struct BendingDiameterDimOptions
    {
      public bool m_dimHooks;
      public bool m_dimFillets;
      public bool m_radial;
      public ElementId m_radialDimTypeId;
      public ElementId m_diameterDimTypeId;
      public bool m_dimOnCenterline;
      public bool m_avoidArcHeightDimension;
      /// <summary>
      /// The first constructor argument is the radial flag, although m_radial is declared third
      /// among the fields.
      /// </summary>
      public BendingDiameterDimOptions( bool radial, bool dimHooks, bool dimFillets, ElementId radialTypeId, ElementId diameterTypeId, bool dimOnCenterline, bool avoidArcHeightDimension)
      {
        m_dimHooks = dimHooks;
        m_dimFillets = dimFillets;
        m_radial = radial;
        m_radialDimTypeId = radialTypeId;
        m_diameterDimTypeId = diameterTypeId;
        m_dimOnCenterline = dimOnCenterline;
        m_avoidArcHeightDimension = avoidArcHeightDimension;
      }
    }
    /// <summary>
    /// Options for dimensioning spiral bars, copied field by field from the constructor arguments.
    /// </summary>
    public struct SpiralDimensionsOptions
    {
      public bool m_segmentLengthDimensionsEnabled;
      public bool m_keepTextOutside;
      public double m_segmentLengthDimensionsOffset;
      public bool m_barRepresentedAsRibbon;
      public ElementId m_refLinesGStyleId;
      public SpiralDimensionsOptions(bool segmentLengthDimensionsEnabled, bool keepTextOutside, double segmentLengthDimensionsOffset, bool barRepresentedAsRibbon, ElementId  refLinesGStyleId)
      {
        m_segmentLengthDimensionsEnabled = segmentLengthDimensionsEnabled;
        m_keepTextOutside = keepTextOutside;
        m_segmentLengthDimensionsOffset = segmentLengthDimensionsOffset;
        m_barRepresentedAsRibbon = barRepresentedAsRibbon;
        m_refLinesGStyleId = refLinesGStyleId;
      }
    }

    /// <summary>
    /// Carries one orthogonal constraint's direction, its text and alternate text, and the
    /// reference types at both segment ends.
    /// </summary>
    struct OrthogonalConstraintInfo
    {
      public XYZ direction;
      public string parameterNameOrValue;
      public string alternateParameterValue;
      public RebarShapeSegmentEndReferenceType startRefType;
      public RebarShapeSegmentEndReferenceType endRefType;
    };

    /// <summary>
    /// Values are explicit, so reordering members does not change stored numbers. Each
    /// OtherMultiplanar member is handled together with its base member in
    /// getArcRadiusFromShapeParamFormatted.
    /// </summary>
    enum SegmentType
    {
      hookAtStart = 0,
      hookAtEnd = 1,
      multiplanarConnector = 2,
      multiplanarStart = 3,
      multiplanarEnd = 4,
      segment = 5,
      arc = 6,
      segmentOtherMultiplanar = 7,
      arcOtherMultiplanar = 8,
      fakeSegment = 9,
      fakeSegmentOtherMultiplanar = 10,
      lappedCircleOverlap = 11,
      customFillet = 12,
      customFilletOtherMultiplanar = 13,
      fillet = 14
    };

  }
}
