/*
 * Decides how a structural framing member's actual location is built, and why it cannot be when
 * the member is unsupported. getActualLocationState sorts the member by swept profile and by the
 * type of its Revit location curve, and runs geometry checks for arcs, ellipses and NurbSplines.
 * GetActualLocation maps each Has state to a builder from the linear base class and each No state
 * to an exception with its own message. HasActualLocation reads the same state. Extensions come
 * from START_EXTENSION and END_EXTENSION.
 */
namespace DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers {
  using Autodesk.DesignScript.Geometry;
  using Autodesk.Revit.DB;
  using RvtElementsSuppsDynRvt;
  using System.Collections.Generic;
  using System.Linq;

  internal class StructuralFramingActualLocationHelper : LinearElementActualLocationHelper {
    #region Pseudo Constructor
    internal StructuralFramingActualLocationHelper( Revit.Elements.Element element ) : base( element ) {
      return;
    }
    #endregion
    #region GetActualLocation
    public override Geometry GetActualLocation() {
      // Each known unsupported case throws its own message; only states without a branch reach the
      // generic exception.
      var state = getActualLocationState();

      if ( state == ActualLocationCurveState.HasActualLocation_BySweptProfile ) {
        return bySweptProfile();
      }
      else if ( state == ActualLocationCurveState.HasActualLocation_ByLineTransform ) {
        return byLineTransform();
      }
      else if ( state == ActualLocationCurveState.HasActualLocation_ByArcTransform ) {
        return byArcTransform();
      }
      else if ( state == ActualLocationCurveState.HasActualLocation_ByEllipseTransform ) {
        return byEllipseTransform();
      }
      else if ( state == ActualLocationCurveState.NoActualLocation_ArcOfModifiedGeometry ) {
        throw new System.Exception( "Elements based on Arcs with modified geometry are not supported." );
      }
      else if ( state == ActualLocationCurveState.NoActualLocation_EllipseWithNonSingleGeometryFamily ) {
        throw new System.Exception( "Elements based on Ellipses with not uniform geometry are not supported." );
      }
      else if ( state == ActualLocationCurveState.NoActualLocation_EllipseOfModifiedGeometry ) {
        throw new System.Exception( "Elements based on Ellipses with modified geometry are not supported." );
      }
      else if ( state == ActualLocationCurveState.NoActualLocation_EllipseNotPlanar ) {
        throw new System.Exception( "Elements based on non-planar Ellipses are not supported." );
      }
      else if ( state == ActualLocationCurveState.NoActualLocation_EllipseRotated ) {
        throw new System.Exception( "Elements based on rotated Ellipses are not supported." );
      }
      else if ( state == ActualLocationCurveState.NoActualLocation_NurbSplineOfModifiedGeometry ) {
        throw new System.Exception( "Elements based on NurbSplines with modified geometry are not supported." );
      }
      else if ( state == ActualLocationCurveState.NoActualLocation_NurbSplineWithNonSingleGeometryFamily ) {
        throw new System.Exception( "Elements based on NurbSplines with not uniform geometry are not supported." );
      }
      else if ( state == ActualLocationCurveState.NoActualLocation_HermiteSplineNotSupported ) {
        throw new System.Exception( "Elements based on HermiteSplines are not supported." );
      }
      else if ( state == ActualLocationCurveState.NoActualLocation_CylindricalHelixNotSupported ) {
        throw new System.Exception( "Elements based on CylindricalHelixes are not supported." );
      }

      throw new System.Exception( "Element not supported." );

    }
    #endregion
    #region HasActualLocation
    /// <summary>
    /// Returns True if element has an Actual Location
    /// Returns False if element has no Actual Location or if element is not supported.
    /// </summary>
    public override bool HasActualLocation() {
      // The answer depends on enum member names: any state whose name starts with Has counts as
      // supported, so renaming a member changes this result.
      return getActualLocationState().ToString().StartsWith( "Has" );
    }
    #endregion

    #region Private Methods

    private ActualLocationCurveState getActualLocationState() {

      // Swept profiles are accepted for any curve type except in two cases: an ellipse whose
      // length check fails, and a NurbSpline carrying start or end extensions.
      if ( FamilyInstance.HasSweptProfile() ) {
        if ( ( RVTElement.Location as LocationCurve ).Curve is Autodesk.Revit.DB.Ellipse && !ifElementHasNotModifiedGeometry( Element ) ) {
          return ActualLocationCurveState.NoActualLocation_EllipseOfModifiedGeometry;
        }
        else if ( ( RVTElement.Location as LocationCurve ).Curve is NurbSpline && ifElementHasStartOrEndExtensions() ) {
          return ActualLocationCurveState.NoActualLocation_NurbSplineOfModifiedGeometry;
        }
        else {
          return ActualLocationCurveState.HasActualLocation_BySweptProfile;
        }
      }
      else if ( ( RVTElement.Location as LocationCurve ).Curve is Autodesk.Revit.DB.Line ) {
        return ActualLocationCurveState.HasActualLocation_ByLineTransform;
      }
      else if ( ( RVTElement.Location as LocationCurve ).Curve is Autodesk.Revit.DB.Arc ) {
        if ( ifElementHasNotModifiedGeometry( Element ) ) {
          return ActualLocationCurveState.HasActualLocation_ByArcTransform;
        }
        else {
          return ActualLocationCurveState.NoActualLocation_ArcOfModifiedGeometry;
        }
      }
      else if ( ( RVTElement.Location as LocationCurve ).Curve is Autodesk.Revit.DB.Ellipse ) {
        // Ellipse checks run in this order, so an ellipse failing several of them reports only the
        // first failure, e.g. a rotated ellipse with two solids reports the non-single geometry
        // message.
        if ( !ifElementIsASingleGeometryFamily() ) {
          return ActualLocationCurveState.NoActualLocation_EllipseWithNonSingleGeometryFamily;
        }
        else if ( !ifElementHasNotModifiedGeometry( Element ) ) {
          return ActualLocationCurveState.NoActualLocation_EllipseOfModifiedGeometry;
        }
        else if ( !ifElementIsPlanar() ) {
          return ActualLocationCurveState.NoActualLocation_EllipseNotPlanar;
        }
        else if ( !ifElementIsNotRotated() ) {
          return ActualLocationCurveState.NoActualLocation_EllipseRotated;
        }
        else {
          return ActualLocationCurveState.HasActualLocation_ByEllipseTransform;
        }
      }
      else if ( ( RVTElement.Location as LocationCurve ).Curve is Autodesk.Revit.DB.NurbSpline ) {
        // A NurbSpline reaches here only without a swept profile, and is then always unsupported.
        return ActualLocationCurveState.NoActualLocation_NurbSplineWithNonSingleGeometryFamily;
      }
      else if ( ( RVTElement.Location as LocationCurve ).Curve is Autodesk.Revit.DB.HermiteSpline ) {
        return ActualLocationCurveState.NoActualLocation_HermiteSplineNotSupported;
      }
      else if ( ( RVTElement.Location as LocationCurve ).Curve is Autodesk.Revit.DB.CylindricalHelix ) {
        return ActualLocationCurveState.NoActualLocation_CylindricalHelixNotSupported;
      }
      return ActualLocationCurveState.NoActualLocation_General_ElementTypeNotSupported;
    }

    private bool ifElementHasNotModifiedGeometry( Revit.Elements.Element element ) {
      // Parameters are matched by comparing their Id with the BuiltInParameter value cast to long.
      var filletParam = element.Parameters.FirstOrDefault( param => param.Id == ( long )BuiltInParameter.CURVE_ELEM_LENGTH );
      var lengthParam = element.Parameters.FirstOrDefault( param => param.Id == ( long )BuiltInParameter.STRUCTURAL_FRAME_CUT_LENGTH );
      var beginParam = element.Parameters.FirstOrDefault( param => param.Id == ( long )BuiltInParameter.START_EXTENSION );
      var endParam = element.Parameters.FirstOrDefault( param => param.Id == ( long )BuiltInParameter.END_EXTENSION );
      // A missing parameter or a null value counts as 0 in this sum.
      var halfSumElementsOffsets = ( ( double? )beginParam?.Value ?? 0 ) + ( ( double? )endParam?.Value ?? 0 );

      // The geometry counts as unmodified when CURVE_ELEM_LENGTH equals
      // STRUCTURAL_FRAME_CUT_LENGTH plus both extensions after rounding to 5 decimals, e.g. 10.75
      // against a cut length of 10.0 with extensions of 0.5 and 0.25; if either length parameter
      // is missing the result is false.
      return filletParam != null && lengthParam != null && MathComparisonUtils.IsAlmostEqual( System.Math.Round( ( double )filletParam.Value, 5 ), System.Math.Round( ( double )lengthParam.Value + halfSumElementsOffsets, 5 ) );
    }
    private bool ifElementIsPlanar() {
      var cs = csOnElementLocationCurve( 0 );
      // Planar here means the X and Y axes of the frame at the curve's start have no vertical
      // component, so the frame's plane is horizontal.
      return MathComparisonUtils.IsAlmostZero( cs.XAxis.Z ) && MathComparisonUtils.IsAlmostZero( cs.YAxis.Z );
    }
    private bool ifElementIsNotRotated() {
      var cs = csOnElementLocationCurve( 0 );
      // An X axis along a world axis gives an absolute sum of 1, e.g. (1,0) or (0,-1), while
      // (0.707,0.707) gives about 1.414 and (0.707,-0.707) gives 0, and both of those count as
      // rotated.
      return MathComparisonUtils.IsAlmostEqual( System.Math.Abs( cs.XAxis.X + cs.XAxis.Y ), 1 );
    }
    private bool ifElementIsASingleGeometryFamily() {
      // Here a single geometry family means the family geometry holds exactly one solid.
      return FamilyInstance.GetOriginalGeometry( new Autodesk.Revit.DB.Options() ).OfType<Autodesk.Revit.DB.Solid>().Count( solid => solid.Volume > 0 ) == 1;
    }
    private bool ifElementHasStartOrEndExtensions() {
      // Sums the parameters the same way extendStartEndIfApplied does, but only reports whether
      // either end would be extended.
      var extendBySumAtStart = 0.0;
      foreach ( var param in getParametersToExtendStartIds() ) {
        extendBySumAtStart += Element.GetValueFromBuiltInParameter( param );
      }
      var extendBySumAtEnd = 0.0;
      foreach ( var param in getParametersToExtendEndIds() ) {
        extendBySumAtEnd += Element.GetValueFromBuiltInParameter( param );
      }
      return !MathComparisonUtils.IsAlmostEqual( extendBySumAtStart, 0 ) || !MathComparisonUtils.IsAlmostEqual( extendBySumAtEnd, 0 );
    }
    #endregion

    #region Private Methods Params
    protected override List<BuiltInParameter> getParametersToExtendStartIds() {
      return new List<BuiltInParameter>() { BuiltInParameter.START_EXTENSION };
    }
    protected override List<BuiltInParameter> getParametersToExtendEndIds() {
      return new List<BuiltInParameter>() { BuiltInParameter.END_EXTENSION };
    }
    #endregion

    /// <summary>
    /// HasActualLocation reads the Has and NoActualLocation prefixes, so new members must keep
    /// them.
    /// </summary>
    private enum ActualLocationCurveState {
      HasActualLocation_BySweptProfile,
      HasActualLocation_ByLineTransform,
      HasActualLocation_ByArcTransform,
      HasActualLocation_ByEllipseTransform,
      NoActualLocation_General_ElementTypeNotSupported,
      NoActualLocation_ArcOfModifiedGeometry,
      NoActualLocation_EllipseWithNonSingleGeometryFamily,
      NoActualLocation_EllipseOfModifiedGeometry,
      NoActualLocation_EllipseNotPlanar,
      NoActualLocation_EllipseRotated,
      NoActualLocation_CylindricalHelixNotSupported,
      NoActualLocation_HermiteSplineNotSupported,
      NoActualLocation_NurbSplineWithNonSingleGeometryFamily,
      NoActualLocation_NurbSplineOfModifiedGeometry
    }
  }
}
