/*
 * Shared machinery for helpers of elements whose actual location is a curve. Subclasses supply the
 * start and end extension parameters. The protected builders take one of two routes: they use the
 * swept profile's driving curve, or they map the Dynamo location curve out of a local frame on
 * that curve and apply the family instance transform through a Revit round trip. Both routes
 * finish by adding the summed extensions.
 */
namespace DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers {
  using Autodesk.DesignScript.Geometry;
  using Revit.Elements;
  using Revit.GeometryConversion;
  using RvtElementsSuppsDynRvt;
  using System;
  using System.Collections.Generic;
  using BuiltInParameter = Autodesk.Revit.DB.BuiltInParameter;
  using MathComparisonUtils = Autodesk.Revit.DB.MathComparisonUtils;

  internal abstract class LinearElementActualLocationHelper : ActualLocationHelper {
    #region Pseudo Constructor
    internal LinearElementActualLocationHelper( Revit.Elements.Element element ) : base( element ) {
      return;
    }
    #endregion

    #region enums
    /// <summary>
    /// Values combine as bit flags: None is 0 and the two mirror options are 1 and 2, so
    /// byEllipseTransform can set both at once.
    /// </summary>
    [Flags]
    protected enum byCurveTransformCsTransformation {
      None,
      MirrorGeometry_Plane_NormalIsXAxis,
      MirrorCs_Plane_NormalIsYAxis
    }
    #endregion

    #region protected Methods Helper
    protected Curve bySweptProfile() {
      var geometry = RevitToProtoCurve.ToProtoType(
        FamilyInstance.GetSweptProfile().GetDrivingCurve() );
      geometry = extendStartEndIfApplied( geometry );
      return geometry;
    }
    protected Line byLineTransform() {
      // The frame is taken at the curve's mid-parameter 0.5 and turned 90 degrees about its own Z
      // axis.
      return byCurveTransform( 0.5, 90 ) as Line;
    }
    protected Arc byArcTransform() {
      // When the start frame's Z axis does not point upward (a Z of 0 included), the frame is
      // mirrored in the plane spanned by its X and Z axes before use.
      if ( csOnElementLocationCurve( 0 ).ZAxis.Z > 0 ) {
        return byCurveTransform( 0, 90 ) as Arc;
      }
      var flags = byCurveTransformCsTransformation.MirrorCs_Plane_NormalIsYAxis;
      return byCurveTransform( 0, 90, csTransformation: flags ) as Arc;
    }
    protected EllipseArc byEllipseTransform() {
      var csE = csOnElementLocationCurve( 0 );
      var flags = byCurveTransformCsTransformation.None;
      // Each test adds its own mirror: a downward Z axis mirrors the frame, and a Y axis with
      // negative X mirrors the finished curve.
      if ( csE.ZAxis.Z < 0 ) {
        flags |= byCurveTransformCsTransformation.MirrorCs_Plane_NormalIsYAxis;
      }
      if ( csE.YAxis.X < 0 ) {
        flags |= byCurveTransformCsTransformation.MirrorGeometry_Plane_NormalIsXAxis;
      }
      return byCurveTransform( 0, 90, csTransformation: flags ) as EllipseArc;
    }
    protected Curve byCurveTransform(
      double onCurveCsParameter,
      double onCurveCsRotation = 0,
      byCurveTransformCsTransformation csTransformation = byCurveTransformCsTransformation.None ) {
      var curve = Element.GetLocation() as Curve;
      // Rotation is in degrees about the frame's own origin, so the frame stays on the curve.
      var csCurveProto = curve.CoordinateSystemAtParameter( onCurveCsParameter );
      if ( onCurveCsRotation != 0 ) {
        csCurveProto = csCurveProto.Rotate( csCurveProto.Origin, csCurveProto.ZAxis, onCurveCsRotation );
      }
      if ( csTransformation.HasFlag( byCurveTransformCsTransformation.MirrorCs_Plane_NormalIsYAxis ) ) {
        csCurveProto = csCurveProto.Mirror( Plane.ByOriginNormal( csCurveProto.Origin, csCurveProto.YAxis ) );
      }
      // The curve is mapped from the frame on the curve to the identity frame, then converted to
      // Revit so the instance transform can be applied with CreateTransformed, then converted
      // back.
      var curveTransformedProto = curve.Transform( csCurveProto, CoordinateSystem.Identity() ) as Curve;
      var transform = FamilyInstance.GetTransform();
      var curveTransformedToRvt = ProtoToRevitCurve.ToRevitType( curveTransformedProto );
      var curveTransformedToProto = RevitToProtoCurve.ToProtoType(
        curveTransformedToRvt.CreateTransformed( transform ) );
      if ( csTransformation.HasFlag( byCurveTransformCsTransformation.MirrorGeometry_Plane_NormalIsXAxis ) ) {
        // The mirror plane passes through the origin of the local frame, which was computed before
        // the instance transform.
        curveTransformedToProto = curveTransformedToProto.Mirror( Plane.ByOriginNormal( csCurveProto.Origin, csCurveProto.XAxis ) ) as Curve;
      }
      curveTransformedToProto = extendStartEndIfApplied( curveTransformedToProto );
      return curveTransformedToProto;
    }
    #endregion

    #region Private Methods Params
    protected abstract List<BuiltInParameter> getParametersToExtendStartIds();
    protected abstract List<BuiltInParameter> getParametersToExtendEndIds();
    private List<BuiltInParameter> parametersToExtendStartIds => getParametersToExtendStartIds();
    private List<BuiltInParameter> parametersToExtendEndIds => getParametersToExtendEndIds();
    #endregion

    #region Private Methods
    protected Curve extendStartEndIfApplied( Curve curve ) {
      // Every listed parameter is summed, and a missing one counts as 0; e.g. a single start
      // extension of 0.25 extends the start by 0.25, while a sum that is almost 0 leaves the curve
      // untouched.
      var extendBySumAtStart = 0.0;
      foreach ( var param in parametersToExtendStartIds ) {
        extendBySumAtStart += Element.GetValueFromBuiltInParameter( param );
      }
      if ( !MathComparisonUtils.IsAlmostEqual( extendBySumAtStart, 0 ) ) {
        curve = curve.ExtendStart( extendBySumAtStart );
      }
      var extendBySumAtEnd = 0.0;
      foreach ( var param in parametersToExtendEndIds ) {
        extendBySumAtEnd += Element.GetValueFromBuiltInParameter( param );
      }
      if ( !MathComparisonUtils.IsAlmostEqual( extendBySumAtEnd, 0 ) ) {
        curve = curve.ExtendEnd( extendBySumAtEnd );
      }
      return curve;
    }
    protected CoordinateSystem csOnElementLocationCurve( double parameter ) {
      return ( Element.GetLocation() as Curve ).CoordinateSystemAtParameter( parameter );
    }
    #endregion
  }
}
