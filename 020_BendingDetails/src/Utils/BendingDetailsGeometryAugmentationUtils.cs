/*
 * Builds the extra geometry that a rebar bending detail tag shows in its view: the bar's
 * centerlines moved to the tag, plus segment-length, angular and bend-diameter dimension graphics.
 * ComputeBendingDetailGeometry is the entry point. It turns the tag's first tagged reference into
 * a ReinfSubelement, chooses a spiral, 3D or planar path to build the centerlines, and works out
 * which bars of the element the dimensions cover. It then adds each group of geometry to one
 * ExternallyTaggedNonBReps container, each group under its own range of external ids. Any missing
 * tag, document, view, type or element ends the work early with an empty container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ReinforcementUtilities;

namespace BendingDetails.Utils
{
  public static class BendingDetailsGeometryAugmentationUtils
  {
    /// <summary>
    /// Sentinel for "no subelement": an invalid element id paired with key -1, which IsValid
    /// rejects on both counts. The const it uses is a compile-time constant, so declaring it below
    /// this field does no harm.
    /// </summary>
    private static readonly ReinfSubelement InvalidReinfSubelement =
      new ReinfSubelement( ElementId.InvalidElementId, InvalidSubElementIndex );

    private const int InvalidSubElementIndex = -1;
    private const int InvalidGeometryTag = -1;

    /// <summary>
    /// A subelement is usable only when both its element id is valid and its key is not -1. A valid
    /// element whose reference was not a bar subelement still fails here, because
    /// GetSubElementIndex gives it key -1.
    /// </summary>
    internal static bool IsValid( ReinfSubelement reinfSubelement )
    {
      return reinfSubelement.ElementId != ElementId.InvalidElementId && reinfSubelement.SubelementKey != InvalidSubElementIndex;
    }

    /// <summary>
    /// Returns null for a null tag or an invalid subelement. Otherwise it looks up the rebar
    /// element and reads the hook ids at end 0 and end 1 plus the bar diameter. It bundles these
    /// with the given curves, normal and contour flag for the dimension routines in TextUtils.
    /// </summary>
    internal static TextUtils.BarData CreateBarData( Element bendingDetail, ReinfSubelement reinfSubelement, IList<Autodesk.Revit.DB.Curve> barCenterlineCurves, XYZ centerlinesNormal, bool almostClosedContour )
    {
      if (bendingDetail == null)
        return null;
      if(!IsValid(reinfSubelement))
        return null;
      var rebar = bendingDetail.Document.GetElement( reinfSubelement.ElementId );
      // The raw key is passed through getValidSubelementKey before the hook lookup, as every other
      // per-bar query in this class does.
      ElementId startHook = RebarUtils.GetHookId( rebar, RebarUtils.getValidSubelementKey( reinfSubelement.SubelementKey, rebar ), 0);
      ElementId endHook = RebarUtils.GetHookId( rebar, RebarUtils.getValidSubelementKey( reinfSubelement.SubelementKey, rebar ), 1); 
      double barDiameter = RebarUtils.GetBarDiameter( rebar );

      TextUtils.BarData r = new TextUtils.BarData(barCenterlineCurves,
        centerlinesNormal, almostClosedContour, startHook, endHook, barDiameter);
      return r;
    }

    /// <summary>
    /// Gives the bar index that a reference points to, or -1 when the reference is null, is not a
    /// subelement reference, or resolves to neither a Rebar nor a RebarInSystem.
    /// </summary>
    private static int GetSubElementIndex( Document document, Reference reference )
    {
      if (reference == null)
        return InvalidSubElementIndex;

      if (reference.ElementReferenceType != ElementReferenceType.REFERENCE_TYPE_SUBELEMENT)
        return InvalidSubElementIndex;

      if (document.GetElement( reference ) is Rebar rebar)
      {
        return rebar.GetBarIndexFromReference( reference );
      }

      if (document.GetElement( reference ) is RebarInSystem rebarInSystem)
      {
        return rebarInSystem.GetBarIndexFromReference( reference );
      }

      return InvalidSubElementIndex;
    }

    /// <summary>
    /// Uses only the first tagged reference, so a tag that references several bars is treated as
    /// tagging the first one. The element id is kept even when the index is -1, which leaves the
    /// result invalid for IsValid.
    /// </summary>
    private static ReinfSubelement CreateReinfSubelement( IndependentTag tag )
    {
      if (tag == null)
        return InvalidReinfSubelement;

      IList<Reference> references = tag.GetTaggedReferences();
      if (references == null || references.Count == 0)
        return InvalidReinfSubelement;

      Reference reference = references.First();
      ElementId elementId = reference.ElementId;
      int subElementIndex = GetSubElementIndex( tag.Document, reference );
      return new ReinfSubelement( elementId, subElementIndex );
    }

    /// <summary>
    /// Picks either the view direction or its negation as the normal the bar plane will be turned
    /// to face. A null view or bar normal yields XYZ.Zero.
    /// </summary>
    private static XYZ ComputeViewAlignmentNorm( View view, XYZ barNormal )
    {
      // Tolerance-aware sign: values that MathUtils.AlmostEqual treats as zero give 0, not ±1.
      int Sign( double val )
      {
        if (MathUtils.AlmostEqual( val, 0.0 ))
        {
          return 0;
        }
        if (val < 0.0)
        {
          return -1;
        }
        return 1;
      }

      bool InRange( double val, double min, double max )
      {
        return val >= min && val <= max;
      }

      if (view == null || barNormal == null)
      {
        return XYZ.Zero;
      }

      XYZ viewNorm = view.ViewDirection;
      XYZ viewRight = view.RightDirection;

      // When the bar plane already faces the view, the view normal is flipped to point the same
      // way as the bar normal, so that no rotation is needed later.
      if (MathUtils.IsParallelTo( viewNorm, barNormal ))
      {
        return viewNorm * Sign( viewNorm.DotProduct( barNormal ) );
      }

      viewNorm = viewNorm.Normalize();
      barNormal = barNormal.Normalize();
      XYZ viewUp = barNormal - viewNorm.DotProduct( barNormal ) * viewNorm;
      // The choice below depends on the angle MathUtils.VecAngle gives between the view's right
      // direction and the bar normal, with the view normal as the reference axis.
      double angle = MathUtils.VecAngle( viewRight, barNormal.Normalize(), viewNorm );

      // The tolerance checks come before the range test because they decide the boundaries. An
      // angle of almost 0 would fall inside [0, π] and be negated, but here it keeps the view
      // normal. An angle a hair above π would fall outside the range, but here it is negated.
      if (MathUtils.AlmostEqual( angle, 0.5 * Math.PI ) || MathUtils.AlmostEqual( angle, Math.PI ))
      {
        return viewNorm * -1;
      }

      if (MathUtils.AlmostEqual( angle, 0 ) || MathUtils.AlmostEqual( angle, 1.5 * Math.PI ) || MathUtils.AlmostEqual( angle, 2 * Math.PI ))
      {
        return viewNorm;
      }

      // Example: an angle of 2.0 rad lies in [0, π], so the negated view normal is returned; 4.0
      // rad lies outside it, so the view normal is returned.
      if (InRange( angle, 0, Math.PI ))
      {
        return viewNorm * -1;
      }

      return viewNorm;
    }

    /// <summary>
    /// Returns a rotation about an axis through position that turns barNormal onto the view-aligned
    /// normal from ComputeViewAlignmentNorm, so the bar's plane ends up parallel to the view plane.
    /// It returns identity when the view is null, there are no curves, the normals are parallel
    /// (zero cross product), or the angle is almost zero.
    /// </summary>
    private static Transform ComputeBarToBendingLocalTransformAt( View view, XYZ barNormal, IList<Autodesk.Revit.DB.Curve> barCurves, XYZ position, Transform familyToModel )
    {
      if (view == null)
      {
        return Transform.Identity;
      }
      if (barCurves.Count == 0)
      {
        return Transform.Identity;
      }

      XYZ viewNormAlign = ComputeViewAlignmentNorm( view, barNormal );
      XYZ rotationAxis = viewNormAlign.CrossProduct( barNormal ).Normalize();
      Transform r = Transform.Identity;
      if (!rotationAxis.IsZeroLength())
      {
        double angle = MathUtils.VecAngle( barNormal, viewNormAlign, rotationAxis );
        if (!MathUtils.AlmostEqual( angle, 0.0 ))
        {
          r = Transform.CreateRotationAtPoint( rotationAxis, angle, position );
        }
      }
      return r;
    }

    /// <summary>
    /// Builds the full placement of bar curves in the tag's view, read right to left. First the
    /// local rotation turns the bar plane to face the view about position. Then position is moved
    /// to the origin, rotated by the tag's RotationAngle about the view direction through the
    /// origin, and finally moved to TagHeadPosition. The net effect is that position, the curves'
    /// box centre, lands on the tag head.
    /// </summary>
    private static Transform ComputeBarToBendingGlobalTransformAt( IndependentTag hostElement, XYZ barNormal, IList<Autodesk.Revit.DB.Curve> barTransformedCenterlineCurves,
      XYZ position, Transform familyToModel )
    {
      Transform firstTransform = Transform.Identity;
      if (hostElement == null)
      {
        return firstTransform;
      }
      if (barTransformedCenterlineCurves.Count == 0)
      {
        return firstTransform;
      }

      Document document = hostElement.Document;
      View owningView = document.GetElement( hostElement.OwnerViewId ) as View;

      // Translation times rotation means the rotation about the origin is applied first and the
      // move to the tag head second.
      firstTransform = Transform.CreateTranslation( hostElement.TagHeadPosition ) * Transform.CreateRotation( owningView.ViewDirection, hostElement.RotationAngle );
      Transform secondTransform = firstTransform *
        Transform.CreateTranslation( -position ) *
        ComputeBarToBendingLocalTransformAt( owningView, barNormal, barTransformedCenterlineCurves, position, familyToModel );

      return secondTransform;
    }

    /// <summary>
    /// Maps a bar of a Rebar or RebarInSystem from its family space to the model. Any other element
    /// type gets the identity.
    /// </summary>
    internal static Transform ComputeBarFamilyToModelTransform( Element reinfElement, int barIndex )
    {
      if (reinfElement is Rebar rebar)
        return RebarUtils.ComputeTransformBetweenFamilyAndModel( rebar, barIndex );

      if (reinfElement is RebarInSystem rebarInSystem)
        return RebarUtils.ComputeTransformBetweenFamilyAndModel( rebarInSystem, barIndex );

      return Transform.Identity;
    }

    /// <summary>
    /// Spiral bars skip the centerline and dimension pipeline below. Only the spiral dimension
    /// geometry from TextUtils is added, with ids starting at SegmentLabelsExternalTagMin.
    /// </summary>
    internal static ExternallyTaggedNonBReps ComputeSpiralGeometry( IndependentTag bendingDetail, IList<ReinfSubelement> allReinfSubElem, bool barRepresentedAsRibbon )
    {
      ExternallyTaggedNonBReps r = new ExternallyTaggedNonBReps();

      if (bendingDetail == null)
        return r;

      var document = bendingDetail.Document;
      if (document == null)
        return r;

      View bendingDetailsView = document.GetElement( bendingDetail.OwnerViewId ) as View;
      if (bendingDetailsView == null)
        return r;

      RebarBendingDetailType type = document.GetElement( bendingDetail.GetTypeId() ) as RebarBendingDetailType;
      if (type == null)
        return r;

      // The projection graphics style of the bending-details category is used for the dimension
      // lines when it exists; otherwise the id stays invalid.
      ElementId dimensionsGraphicsStyleId = ElementId.InvalidElementId;
      var bendingDetailsCategory = Category.GetCategory( document, BuiltInCategory.OST_RebarBendingDetails );
      if (bendingDetailsCategory != null)
      {
        var dimensionsGs = bendingDetailsCategory.GetGraphicsStyle( GraphicsStyleType.Projection );
        if (dimensionsGs != null)
          dimensionsGraphicsStyleId = dimensionsGs.Id;
      }

      DimensionType segmentLengthDimensionType = bendingDetail.Document.GetElement( type.SegmentLengthDimensionTypeId ) as DimensionType;
      var variesValue = BendingDetailsUtils.GetVariesValue( document );
      // The flag passed in this slot is true when the type's multiple-values option is
      // ShowMinAndMax.
      bool showOnlyFullLength = type.MultipleValuesIndicatorOption == BendingDetailTypeMultipleValuesIndicatorOptions.ShowMinAndMax;

      // The type's offset is multiplied by the view scale, so the value passed on is the offset
      // times the scale factor of the owning view.
      var dimOptions = new TextUtils.SpiralDimensionsOptions( type.SegmentLengthDimensionsEnabled, type.SegmentLengthDimensionTextPosition == BendingDetailDimensionTextPosition.OutsideDimensionLines, type.SegmentLengthDimensionsOffset * bendingDetailsView.Scale,
        barRepresentedAsRibbon, dimensionsGraphicsStyleId );

      var allGeometryObjects = TextUtils.ComputeViewSpiralDimensions( allReinfSubElem, bendingDetail.Document, bendingDetail.OwnerViewId, null,
        segmentLengthDimensionType, variesValue, false, showOnlyFullLength, dimOptions,
        RebarBendingDetail.GetPosition( bendingDetail ), bendingDetail.RotationAngle );

      if (allGeometryObjects != null)
      {
        int idx = BendingDetailGeometryAugmentationServer.SegmentLabelsExternalTagMin;
        foreach (GeometryObject geomObj in allGeometryObjects)
        {
          // The max id is exclusive and overrunning it throws InvalidDataException, which discards
          // the partly filled container. If the range holds N ids, the (N+1)-th geometry object
          // throws.
          if (idx >= BendingDetailGeometryAugmentationServer.SegmentLabelsExternalTagMax)
          {
            throw new InvalidDataException();
          }

          // Ids are the decimal text of the running counter, so every object in this group gets a
          // distinct id.
          ReinforcementUtilities.ReinfUtilitiesWrapper.AddGeometryObjectToExternallyTaggedNonBReps( r, new ExternalGeometryId( ( idx++ ).ToString() ), geomObj, false );
        }
      }

      return r;
    }

    /// <summary>
    /// Extension entry point. A null tag or document, an invalid or missing host bar, a bar whose
    /// centerlines cannot be computed, a missing owning view or a type that is not
    /// RebarBendingDetailType each return an empty container.
    /// </summary>
    internal static ExternallyTaggedNonBReps ComputeBendingDetailGeometry( this IndependentTag bendingDetail )
    {
      ExternallyTaggedNonBReps r = new ExternallyTaggedNonBReps();
      var reinforcements = new List<ReinfSubelement>();
      if (bendingDetail == null)
        return r;

      var document = bendingDetail.Document;
      if (document == null)
        return r;

      var hostReinfSubElmnt = CreateReinfSubelement( bendingDetail );
      if (!IsValid( hostReinfSubElmnt ))
        return r;

      var element = document.GetElement( hostReinfSubElmnt.ElementId );
      if (element == null)
        return r;
      if (!RebarUtils.canComputeCenterlineCurves( element, hostReinfSubElmnt.SubelementKey ))
        return r;

      View bendingDetailsView = document.GetElement( bendingDetail.OwnerViewId ) as View;
      if (bendingDetailsView == null)
        return r;

      RebarBendingDetailType type = document.GetElement( bendingDetail.GetTypeId() ) as RebarBendingDetailType;
      if (type == null)
        return r;

      // The key is normalized once here and reused for the shape lookup, the 3D test and both
      // centerline builders.
      var subElemKey = RebarUtils.getValidSubelementKey( hostReinfSubElmnt.SubelementKey, document.GetElement( hostReinfSubElmnt.ElementId ) );
      ElementId barShapeId = ReinforcementUtilities.ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex( element, subElemKey );
      var barShape = document.GetElement( barShapeId ) as RebarShape;

      // Ribbon (fine) display: Fine always yields true; FollowView yields true unless the owning
      // view is Coarse; any other level yields false.
      bool barRepresentedAsRibbon = type.DetailLevel == BendingDetailLevelOfDetail.Fine;
      if (type.DetailLevel == BendingDetailLevelOfDetail.FollowView)
        barRepresentedAsRibbon = bendingDetailsView.DetailLevel != ViewDetailLevel.Coarse;

      bool barRepresentsSpiral = RebarUtils.isSpiralBar( barShape );
      if (barRepresentsSpiral)
      {
        reinforcements.Add( hostReinfSubElmnt );
        return ComputeSpiralGeometry( bendingDetail, reinforcements, barRepresentedAsRibbon );
      }

      // Defaults used when a branch does not set them. The 3D path never sets
      // barZeroIdxAfterUnfold, so it stays -1 there.
      XYZ bbdPlaneNormal = null;
      IList<Autodesk.Revit.DB.Curve> centerlines = null;
      Transform toViewSpaceTrf = Transform.Identity;
      Transform centerlinesIsometricTrf = Transform.Identity;
      int barZeroIdxAfterUnfold = InvalidSubElementIndex;
      bool barAlmostClosedContour = false;

      if (shouldRepresentAs3dBar( element, subElemKey, barShape, type ))
      {
        centerlines = getBBDCenterlinesFor3DShapes(
          element,
          subElemKey,
          barShape,
          bendingDetail,
          bendingDetailsView,
          out toViewSpaceTrf,
          out centerlinesIsometricTrf );

        // For 3D bars the plane normal given to the dimensions is the view direction passed
        // through the isometric rotation, not the bar's own bending plane.
        bbdPlaneNormal = centerlinesIsometricTrf.OfVector(bendingDetailsView.ViewDirection);
        barAlmostClosedContour = BendingDetailsUtils.HasAlmostClosedContour( element, subElemKey ); // unfolding is not supported for 3D bars
      }
      else
      {
        centerlines = getBBDCenterlinesForPlanarShapes(
          element,
          subElemKey,
          barShape,
          bendingDetail,
          bendingDetailsView,
          type,
          out toViewSpaceTrf,
          out barZeroIdxAfterUnfold,
          out bbdPlaneNormal,
          out barAlmostClosedContour );
      }

      // Bar data is built from the transformed centerlines and is shared by all three dimension
      // kinds below.
      var barData = CreateBarData( bendingDetail, hostReinfSubElmnt, centerlines, bbdPlaneNormal, barAlmostClosedContour );

      // Chooses which bars the dimensions describe. ShowVaries, or an element whose bars are
      // uniform, uses only the tagged bar. Otherwise every existing bar position is collected, as
      // long as all of them share the tagged bar's shape.
      if (type.MultipleValuesIndicatorOption == BendingDetailTypeMultipleValuesIndicatorOptions.ShowVaries || IsRebarWithUniformBars( element ))
      {
        reinforcements.Add( hostReinfSubElmnt );
      }
      else
      {
        // Positions with no bar are skipped. Example: with positions 0 to 3, if bar 2's shape
        // differs from the host's, the list collected so far is cleared and reset to just the
        // tagged bar.
        int barsNr = ReinforcementUtilities.ReinfUtilitiesWrapper.GetNumberOfBarPositions( element );
        var theSameShapeId = barShapeId;
        for (int idx = 0; idx < barsNr; ++idx)
        {
          if (ReinforcementUtilities.ReinfUtilitiesWrapper.DoesBarExistAtPosition( element, idx ))
          {
            reinforcements.Add( new ReinfSubelement( hostReinfSubElmnt.ElementId, idx ) );
            var individualBarShapeId = ReinforcementUtilities.ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex( document.GetElement( hostReinfSubElmnt.ElementId ),
                RebarUtils.getValidSubelementKey( idx, document.GetElement( hostReinfSubElmnt.ElementId ) ) );

            if (theSameShapeId != individualBarShapeId)
            {
              reinforcements.Clear();
              reinforcements.Add( hostReinfSubElmnt );
              break;
            }
          }
        }
      }

      // Segment-length labels are built only when the type enables them and names a dimension
      // type.
      if (type.SegmentLengthDimensionsEnabled && type.SegmentLengthDimensionTypeId != ElementId.InvalidElementId)
      {
        // The last arguments pass the isometric transform and the family-to-view transform, so
        // TextUtils can map the bar's family data into the view. Both are identity unless a
        // builder above set them.
        var dimOptions = new TextUtils.SegmentLengthDimOptions( type.SegmentLengthsDisplayOption == BendingDetailSegmentLengthsDisplayOptions.ShowOnlyFullLength,
          type.SegmentLengthsForArcsDisplayOption == BendingDetailSegmentLengthsDisplayOptions.ShowOnlyFullLength,
          type.SegmentLengthDimensionTextPosition == BendingDetailDimensionTextPosition.OutsideDimensionLines,
          type.SegmentLengthDimensionsOffset * bendingDetailsView.Scale,
          type.SegmentLengthDimensionsForHooksEnabled, type.OrthogonalAndOverallDimesionsEnabled, barRepresentedAsRibbon,
          false, centerlinesIsometricTrf, ElementId.InvalidElementId, toViewSpaceTrf, null );

        var allGeometryObjects = ComputeSegmentLabelGeometries( bendingDetail, reinforcements, type, centerlines, dimOptions, barData );
        if (allGeometryObjects != null)
        {
          int idx = BendingDetailGeometryAugmentationServer.SegmentLabelsExternalTagMin;
          foreach (GeometryObject geomObj in allGeometryObjects)
          {
            if (idx >= BendingDetailGeometryAugmentationServer.SegmentLabelsExternalTagMax)
            {
              throw new InvalidDataException();
            }

            ReinforcementUtilities.ReinfUtilitiesWrapper.AddGeometryObjectToExternallyTaggedNonBReps( r, new ExternalGeometryId( ( idx++ ).ToString() ), geomObj, false );
          }
        }
      }

      // Angular dimensions use their own id range, AngularDimsExternalTagMin up to an exclusive
      // max. The unfold index is passed so the options know where the bar was opened, or -1 if it
      // was not.
      if (type.AngularDimensionsEnabled && type.AngularDimensionTypeId != ElementId.InvalidElementId)
      {
        var allGeometryObjects = ComputeAngularDimensionGeometies( document, reinforcements, bendingDetailsView, type, barData, barZeroIdxAfterUnfold );
        if (allGeometryObjects != null)
        {
          int idx = BendingDetailGeometryAugmentationServer.AngularDimsExternalTagMin;
          foreach (GeometryObject geomObj in allGeometryObjects)
          {
            if (idx >= BendingDetailGeometryAugmentationServer.AngularDimsExternalTagMax)
            {
              throw new InvalidDataException();
            }

            ReinforcementUtilities.ReinfUtilitiesWrapper.AddGeometryObjectToExternallyTaggedNonBReps( r, new ExternalGeometryId( ( idx++ ).ToString() ), geomObj, false );
          }
        }
      }

      // Bend-diameter dimensions likewise need both the enabled flag and a valid diameter
      // dimension type, and use the DiameterDims id range.
      if (type.BendDiameterDimensionsEnabled && type.DiameterDimensionTypeId != ElementId.InvalidElementId)
      {
        var allGeometryObjects = ComputeBendingDiameterDimensionGeometies( document, reinforcements, bendingDetailsView, type, barData );
        if (allGeometryObjects != null)
        {
          int idx = BendingDetailGeometryAugmentationServer.DiameterDimsExternalTagMin;
          foreach (GeometryObject geomObj in allGeometryObjects)
          {
            if (idx >= BendingDetailGeometryAugmentationServer.DiameterDimsExternalTagMax)
            {
              throw new InvalidDataException();
            }

            ReinforcementUtilities.ReinfUtilitiesWrapper.AddGeometryObjectToExternallyTaggedNonBReps( r, new ExternalGeometryId( ( idx++ ).ToString() ), geomObj, false );
          }
        }
      }

      // The same category graphics style as in ComputeSpiralGeometry, looked up again here for the
      // body curves.
      ElementId dimensionsGraphicsStyleId = ElementId.InvalidElementId;
      var bendingDetailsCategory = Category.GetCategory( document, BuiltInCategory.OST_RebarBendingDetails );
      if (bendingDetailsCategory != null)
      {
        var dimensionsGs = bendingDetailsCategory.GetGraphicsStyle( GraphicsStyleType.Projection );
        if (dimensionsGs != null)
          dimensionsGraphicsStyleId = dimensionsGs.Id;
      }

      // Same rule as barRepresentedAsRibbon above, computed again for the body call.
      bool fine = type.DetailLevel == BendingDetailLevelOfDetail.FollowView ? bendingDetailsView.DetailLevel != ViewDetailLevel.Coarse : type.DetailLevel == BendingDetailLevelOfDetail.Fine;
      // The bar body is added last under a single BodyExternalTag id. The style id is passed in
      // both style slots.
      ReinforcementUtilities.ReinfUtilitiesWrapper.AddGeometryForCenterlinesForViewToExternallyTaggedNonBReps( r, BendingDetailGeometryAugmentationServer.BodyExternalTag, centerlines, bendingDetailsView,
        element, hostReinfSubElmnt.SubelementKey, dimensionsGraphicsStyleId, dimensionsGraphicsStyleId, false, fine );

      return r;
    }

    /// <summary>
    /// Builds the view-space centerlines of a planar bar. It uses only planar curves of one bar,
    /// centers their view outline on the tag head, turns the bending plane to face the view, and
    /// then optionally unfolds or offsets segment-defined shapes. The out values report the
    /// family-to-view transform, the unfold index (-1 unless unfolding ran), the plane normal in
    /// view space, and whether the contour is still treated as almost closed.
    /// </summary>
    private static IList<Autodesk.Revit.DB.Curve> getBBDCenterlinesForPlanarShapes( Element reinforcementElement, int subElemKey, RebarShape rebarShape,
      IndependentTag bendingDetail, View view, RebarBendingDetailType rebarBendingDetailsType, out Transform familyToViewTransform, out int idxUnfolded,
      out XYZ bbdPlaneNormal, out bool almostClosedContour )
    {
      idxUnfolded = InvalidSubElementIndex;

      var centerlines = ReinforcementUtilities.ReinfUtilitiesWrapper.GetTransformedCenterlineCurvesAtIndex(
        reinforcementElement,
        false,
        false,
        ReinforcementUtilities.RVTReinforcementFilletingOptions.NonTweakedAsIs,
        Autodesk.Revit.DB.Structure.MultiplanarOption.IncludeOnlyPlanarCurves,
        subElemKey );

      var originalOutline = MathUtils.GetCurvesOutline( centerlines, view );


      // Centre of the curves' outline as measured in this view; it is the point placed at the tag
      // head.
      XYZ bbCenter = 0.5 * ( originalOutline.MaximumPoint + originalOutline.MinimumPoint );
      XYZ centerlinesOriginalNormal = ReinforcementUtilities.ReinfUtilitiesWrapper.GetBarBendingPlaneNormalAtIndex( reinforcementElement, subElemKey ).Normalize();

      Transform bbFamilyToModelTransform = ComputeBarFamilyToModelTransform( reinforcementElement, subElemKey );
      Transform barToBendingDetailTransform = ComputeBarToBendingGlobalTransformAt( bendingDetail, centerlinesOriginalNormal, centerlines, bbCenter, bbFamilyToModelTransform );

      // The family-to-view transform is kept for the dimension routines, which work from
      // family-space data.
      familyToViewTransform = barToBendingDetailTransform * ComputeBarFamilyToModelTransform( reinforcementElement, subElemKey );

      IList<Autodesk.Revit.DB.Curve> bbdBarCenterlines = centerlines.Select( c => {
        return c.CreateTransformed( barToBendingDetailTransform );
      } ).ToList();
      bbdPlaneNormal = barToBendingDetailTransform.OfVector( centerlinesOriginalNormal ).Normalize();
      // Runs after the global transform so the hook correction is measured against the final,
      // view-facing plane normal.
      bringStraightBarWithRotatedHooksInViewPlane( reinforcementElement, subElemKey, rebarShape, bbdPlaneNormal, ref bbdBarCenterlines );

      // Unfolding of Rebars with Segments
      var startHookId = RebarUtils.GetHookId( reinforcementElement, subElemKey, 0 );
      var endHookId = RebarUtils.GetHookId( reinforcementElement, subElemKey, 1 );
      var barStartHasHook = startHookId != ElementId.InvalidElementId;
      var barEndHasHook = endHookId != ElementId.InvalidElementId;


      almostClosedContour = BendingDetailsUtils.HasAlmostClosedContour( reinforcementElement, subElemKey );
      // Unfolding only happens for Unfolded representation, a non-3D bar, a shape defined by
      // segments, no multiplanar definition and an almost closed contour. The contour flag is then
      // cleared because the unfolded curves are open.
      if (rebarBendingDetailsType.SegmentsRepresentation == BendingDetailSegmentsRepresentation.Unfolded &&
        !RebarUtils.Is3DBar( reinforcementElement, subElemKey ) && rebarShape.GetRebarShapeDefinition() is RebarShapeDefinitionBySegments
        && rebarShape.GetMultiplanarDefinition() == null && almostClosedContour)
      {
        UnfoldAlgorithm.UnfoldCenterlines( ref bbdBarCenterlines,
          bbdPlaneNormal, barStartHasHook, barEndHasHook, RebarUtils.GetBarDiameter( reinforcementElement ), out idxUnfolded );
        almostClosedContour = false;
      }

      // Offset Repetition of Rebars with Segments
      if (rebarBendingDetailsType.SegmentsRepresentation == BendingDetailSegmentsRepresentation.Offset &&
        !RebarUtils.Is3DBar( reinforcementElement, subElemKey ) && rebarShape.GetRebarShapeDefinition() is RebarShapeDefinitionBySegments
        && rebarShape.GetMultiplanarDefinition() == null)
      {
        OffsetAlgorithm.OffsetCenterlines( ref bbdBarCenterlines,
          bbdPlaneNormal, barStartHasHook, barEndHasHook, RebarUtils.GetBarDiameter( reinforcementElement ) );
        almostClosedContour = false;
      }

      return bbdBarCenterlines;
    }

    /// <summary>
    /// Builds centerlines for 3D bars from family-space curves. It centres them in X and Y, maps
    /// family X/Y/Z onto the view's right, up and view directions with the tag position as origin,
    /// and applies the isometric rotation from RebarUtils.Get3DShapeRotation. The out
    /// familyToViewTransform leaves out that rotation, which is returned on its own as
    /// isometricTrf.
    /// </summary>
    private static IList<Autodesk.Revit.DB.Curve> getBBDCenterlinesFor3DShapes( Element reinforcementElement, int subElemKey, RebarShape shape,
        IndependentTag bendingDetail, View view, out Transform familyToViewTransform, out Transform isometricTrf )
    {
      IList<Autodesk.Revit.DB.Curve> barCenterlines = ReinforcementUtilities.ReinfUtilitiesWrapper.GetReinforcementCurvesAsInFamily( reinforcementElement,
            false, ReinforcementUtilities.RVTReinforcementFilletingOptions.NonTweakedAsIs,
            Autodesk.Revit.DB.Structure.MultiplanarOption.IncludeOnlyPlanarCurves, subElemKey );
      var outline = MathUtils.GetCurvesOutline(barCenterlines, null);
      XYZ bbCenter = 0.5 * ( outline.MaximumPoint + outline.MinimumPoint );
      // Z of the centre is dropped, so the curves are centred only in X and Y and keep their
      // family heights.
      bbCenter = new XYZ( bbCenter.X, bbCenter.Y, 0.0 );

      // Translate centerlinesToBB's center to origin, to be consistent with the isometric view (part1)
      Transform trfToBBxoCenter = Transform.CreateTranslation( -bbCenter );
      barCenterlines = barCenterlines.Select( c => {
        return c.CreateTransformed( trfToBBxoCenter );
      } ).ToList();

      // Transform to view XoY coordinate system
      Transform XoY2View = Transform.Identity;
      XoY2View.BasisX = view.RightDirection.Normalize();
      XoY2View.BasisY = view.UpDirection.Normalize();
      XoY2View.BasisZ = view.ViewDirection.Normalize();
      XoY2View.Origin = RebarBendingDetail.GetPosition( bendingDetail );
      IList<Autodesk.Revit.DB.Curve> barCenterlinesInViewCs = barCenterlines.Select( c => {
        return c.CreateTransformed( XoY2View );
      } ).ToList();

      // Isometric Rotate BB around the global origin
      XYZ bbOriginInBBdView = RebarBendingDetail.GetPosition( bendingDetail );
      // The tag rotation is converted from radians to degrees before the call; for example π/2
      // becomes 90.
      double rotAngle = ( bendingDetail.RotationAngle * 180.0 ) / Math.PI;
      Transform isometricTrfInternal = RebarUtils.Get3DShapeRotation(
        reinforcementElement, subElemKey, shape,
        bbOriginInBBdView, rotAngle, view );
      IList<Autodesk.Revit.DB.Curve> finalBBCenterlines = barCenterlinesInViewCs.Select( c => {
        return c.CreateTransformed( isometricTrfInternal );
      } ).ToList();

      familyToViewTransform = XoY2View * trfToBBxoCenter;
      isometricTrf = isometricTrfInternal;
      return finalBBCenterlines;
    }

    /// <summary>
    /// True only when the type asks for ProjectedAndPerpendicularSegments and the shape is
    /// multiplanar or the bar itself is 3D. Every other case uses the planar path.
    /// </summary>
    private static bool shouldRepresentAs3dBar( Element reinforcementElement, int subElemKey, RebarShape rebarShape, RebarBendingDetailType rebarBendingDetailsType )
    {
      if (rebarBendingDetailsType.RepresentaionOf3DShapes != BendingDetailFor3DShapesOptions.ProjectedAndPerpendicularSegments)
      {
        return false;
      }

      if (rebarShape.GetMultiplanarDefinition() != null || RebarUtils.Is3DBar( reinforcementElement, subElemKey ))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// For straight bars with hooks, turns the whole bar about its main segment's axis so that a
    /// hook bent out of the view plane is brought into it. It returns without change for
    /// non-SimpleLine shapes, bars without hooks, and rotations that are almost zero.
    /// </summary>
    private static void bringStraightBarWithRotatedHooksInViewPlane( Element reinfElem, int subElemKey, RebarShape rebarShape, XYZ bbdPlaneNormal,
      ref IList<Autodesk.Revit.DB.Curve> bbdCenterlines )
    {
      if (rebarShape == null || !rebarShape.SimpleLine)
        return;

      bool barStartHasHook = RebarUtils.GetHookId( reinfElem, RebarUtils.getValidSubelementKey( subElemKey, reinfElem ), 0 ) != ElementId.InvalidElementId;
      bool barEndHasHook = RebarUtils.GetHookId( reinfElem, RebarUtils.getValidSubelementKey( subElemKey, reinfElem ), 1 ) != ElementId.InvalidElementId;
      if (!barStartHasHook && !barEndHasHook)
        return;

      // This assumes the curve order hook line, hook fillet arc, main segment. So the main segment
      // is at index 2 when a start hook exists and at index 0 otherwise, and its derivatives at
      // parameter 0 give its direction and start point.
      Transform segDerivatives = bbdCenterlines[barStartHasHook ? 2 : 0].ComputeDerivatives( 0, true );
      XYZ segDir = segDerivatives.BasisX.Normalize();

      // When IsParallelApproxTo reports the fillet normal as parallel (nonzero), no rotation is
      // applied. Otherwise the result is the angle from the hook line's direction to the in-plane
      // normal of the segment, measured about -segDir.
      Func<Autodesk.Revit.DB.Line, Autodesk.Revit.DB.Arc, double> rotateHook = ( hookLine, hookFillet ) => {
        XYZ filletNorm = hookFillet.Normal.Normalize();
        if (MathUtils.IsParallelApproxTo( filletNorm, bbdPlaneNormal ) != 0)
          return 0.0; // hooks around a rebar centerline axis are currently not represented

        XYZ normalToLineThroughStart = bbdPlaneNormal.CrossProduct( segDir ).Normalize();
        double angleAroundStart = MathUtils.VecAngle( hookLine.Direction.Normalize(), normalToLineThroughStart, -segDir );
        return angleAroundStart;
      };

      double angle = 0.0;
      if (barStartHasHook && !barEndHasHook)
      {
        angle = rotateHook( ( bbdCenterlines[0] as Autodesk.Revit.DB.Line ), ( bbdCenterlines[1] as Autodesk.Revit.DB.Arc ) );
      }

      else if (!( barStartHasHook ) && barEndHasHook)
      {
        // segDir is reversed for an end hook, so its angle is measured looking from the other end
        // of the bar, and the rotation axis below flips with it.
        segDir *= -1.0;
        angle = rotateHook( ( bbdCenterlines[bbdCenterlines.Count - 1] as Autodesk.Revit.DB.Line ), ( bbdCenterlines[bbdCenterlines.Count - 2] as Autodesk.Revit.DB.Arc ) );
      }
      else if (barStartHasHook && barEndHasHook)
      {
        // With hooks at both ends, the bar is rotated only when both fillet normals are parallel,
        // and the start hook's angle then serves for both.
        if (MathUtils.IsParallelApproxTo( ( bbdCenterlines[1] as Autodesk.Revit.DB.Arc ).Normal.Normalize(), ( bbdCenterlines[bbdCenterlines.Count - 2] as Autodesk.Revit.DB.Arc ).Normal.Normalize() ) == 0)
          return; //hooks with C-shaped normal

        angle = rotateHook( ( bbdCenterlines[0] as Autodesk.Revit.DB.Line ), ( bbdCenterlines[1] as Autodesk.Revit.DB.Arc ) );
      }

      if (MathUtils.AlmostEqual( angle, 0 ))
        return;

      // Unify all rotations into a single one and then transform curves
      Transform adjustTrf = Transform.CreateRotationAtPoint( -segDir, angle, segDerivatives.Origin );
      for (int idx = 0; idx < bbdCenterlines.Count; ++idx)
      {
        bbdCenterlines[idx] = bbdCenterlines[idx].CreateTransformed( adjustTrf );
      }
    }

    /// <summary>
    /// Returns null for a null tag. Otherwise it reads the segment-length dimension type and the
    /// 3D-representation and ShowMinAndMax flags from the type, and passes them with the caller's
    /// options to TextUtils.computeDimensions.
    /// </summary>
    internal static IList<GeometryObject> ComputeSegmentLabelGeometries( Element bendingDetail, IList<ReinfSubelement> allReinfSubElem, RebarBendingDetailType bbdType,
      IList<Autodesk.Revit.DB.Curve> barCenterlineCurves,
      TextUtils.SegmentLengthDimOptions dimOptions, TextUtils.BarData barData )
    {
      if (bendingDetail == null)
        return null;

      DimensionType segmentLengthDimensionType = bendingDetail.Document.GetElement( bbdType.SegmentLengthDimensionTypeId ) as DimensionType;

      bool bbdIs3dBending = bbdType.RepresentaionOf3DShapes == BendingDetailFor3DShapesOptions.ProjectedAndPerpendicularSegments;
      bool bbdMultipleValuesIndicatorOption = bbdType.MultipleValuesIndicatorOption == BendingDetailTypeMultipleValuesIndicatorOptions.ShowMinAndMax;

      return TextUtils.computeDimensions(
        allReinfSubElem, bendingDetail.Document, bendingDetail.OwnerViewId, barData,
        segmentLengthDimensionType, BendingDetailsUtils.GetVariesValue( bendingDetail.Document ), false, bbdIs3dBending, bbdMultipleValuesIndicatorOption, dimOptions );
    }

    /// <summary>
    /// Reads the bar shape from the first entry of allReinfSubElem, so the list must not be empty.
    /// </summary>
    private static IList<GeometryObject> ComputeBendingDiameterDimensionGeometies( Document document, IList<ReinfSubelement> allReinfSubElem, View view, RebarBendingDetailType type,
      TextUtils.BarData bendingDetailsBarData )
    {
      ElementId barShapeId = ReinforcementUtilities.ReinfUtilitiesWrapper.GetRebarShapeIdAtIndex( document.GetElement( allReinfSubElem[0].ElementId ), RebarUtils.getValidSubelementKey( allReinfSubElem[0].SubelementKey, document.GetElement( allReinfSubElem[0].ElementId ) ) );
      RebarShape barShape = document.GetElement( barShapeId ) as RebarShape;
      // Radial dimensions are requested only when segment-length and orthogonal/overall dimensions
      // are both enabled and the shape is an arc bar.
      bool showRadialDimensions = type.SegmentLengthDimensionsEnabled && type.OrthogonalAndOverallDimesionsEnabled && RebarUtils.isArcBar( barShape );
      bool is3dBending = type.RepresentaionOf3DShapes == BendingDetailFor3DShapesOptions.ProjectedAndPerpendicularSegments;
      bool bbdMultipleValuesIndicatorOption = type.MultipleValuesIndicatorOption ==
        BendingDetailTypeMultipleValuesIndicatorOptions.ShowMinAndMax;

      TextUtils.BendingDiameterDimOptions dimOptions = new TextUtils.BendingDiameterDimOptions(
        type.BendDiameterDimensionType == BendingDetailBendDiameterDimensionType.InternalBarDiameter,
        type.BendDiameterDimensionsForHooksEnabled,
        type.BendDiameterDimensionsForSegmentsEnabled,
        type.RadialDimensionTypeId,
        type.DiameterDimensionTypeId,
        false,
        showRadialDimensions );

      var allDimGeometryObjects = TextUtils.ComputeBendingDiameterDimensions(
        allReinfSubElem, document, view.Id, bendingDetailsBarData, BendingDetailsUtils.GetVariesValue( document ), false, is3dBending, bbdMultipleValuesIndicatorOption, dimOptions );

      return allDimGeometryObjects;
    }

    /// <summary>
    /// Packs the type's angular-dimension settings into options, with the offset multiplied by the
    /// view scale and the unfold index from the planar path. It then asks TextUtils for the
    /// geometry.
    /// </summary>
    private static IList<GeometryObject> ComputeAngularDimensionGeometies( Document document, IList<ReinfSubelement> allReinfSubElem, View view, RebarBendingDetailType type,
      TextUtils.BarData bendingDetailsBarData, int idxUnfolded )
    {
      DimensionType angularDimensionType = document.GetElement( type.AngularDimensionTypeId ) as DimensionType;
      bool is3dBending = type.RepresentaionOf3DShapes == BendingDetailFor3DShapesOptions.ProjectedAndPerpendicularSegments;
      bool bbdMultipleValuesIndicatorOption = type.MultipleValuesIndicatorOption ==
        BendingDetailTypeMultipleValuesIndicatorOptions.ShowMinAndMax;

      TextUtils.AngularDimOptions dimOptions = new TextUtils.AngularDimOptions(
        type.AngularDimensionsForHooksEnabled,
        type.AngularDimensionsDisplayOption == BendingDetailAngularDimensionsDisplayOptions.ShowOnlyFullAxis,
        type.AngularDimensionsOffset * view.Scale,
        type.AngularDimensionTextPosition == BendingDetailDimensionTextPosition.OutsideDimensionLines,
        type.AngularDimensionsMeasurementOptions == BendingDetailAngularDimensionsMeasurementOptions.Inside,
        idxUnfolded
        );

      var allDimGeometryObjects = TextUtils.ComputeAngularDimensions( allReinfSubElem, document, view.Id,
        bendingDetailsBarData, angularDimensionType, BendingDetailsUtils.GetVariesValue( document ), false, is3dBending, bbdMultipleValuesIndicatorOption, dimOptions );

      return allDimGeometryObjects;
    }

    /// <summary>
    /// Every RebarInSystem counts as uniform. A Rebar counts only when it is shape-driven with
    /// UniformSpacing, and any other element does not.
    /// </summary>
    private static bool IsRebarWithUniformBars( Element reinforcementElement )
    {

      if (reinforcementElement is RebarInSystem rebarInSystem)
      {
        return true;
      }

      if (!( reinforcementElement is Rebar rebar ))
      {
        return false;
      }

      if (rebar.IsRebarShapeDriven() && rebar.DistributionType == DistributionType.UniformSpacing)
        return true;

      return false;
    }

    /// <summary>
    /// Unlike CreateReinfSubelement, this keeps every tagged reference in order. Entries are not
    /// checked with IsValid, so a reference that is not a bar subelement appears with key -1. A
    /// null tag or a tag with no references gives an empty array.
    /// </summary>
    internal static IList<ReinfSubelement> createReinforcementSubElements( this IndependentTag tag )
    {
      if (tag == null)
        return Array.Empty<ReinfSubelement>();

      IList<Reference> references = tag.GetTaggedReferences();
      if (references == null || references.Count == 0)
        return Array.Empty<ReinfSubelement>();

      return references.Select( taggedReference =>
        new ReinfSubelement( taggedReference.ElementId, GetSubElementIndex( tag.Document, taggedReference ) ) ).ToList();
    }
  }
}
