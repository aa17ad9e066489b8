  /*
   * Works out a column's actual location as Dynamo geometry. It first sorts the element into a
   * state, and GetActualLocation and HasActualLocation both branch on that same sorting.
   * Swept-profile columns reuse the driving curve from the linear base class. Straight location
   * curves are returned with the slanted base and top extensions added. Point-located columns
   * become a vertical line, built either from level elevations and offsets or from the instance
   * length.
   */
  namespace DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers {
  using Autodesk.Revit.DB;

  internal class ColumnActualLocationHelper : LinearElementActualLocationHelper {
    #region Pseudo Constructor
    internal ColumnActualLocationHelper( Revit.Elements.Element element ) : base( element ) { return; }
    #endregion
    #region GetActualLocation
    public override Autodesk.DesignScript.Geometry.Geometry GetActualLocation() {
      // The state is worked out again on every call, so the result follows the element's current
      // parameters; any state without a branch below falls through to the exception.
      var state = getActualLocationState();

      if ( state == ActualLocationCurveState.HasActualLocation_BySweptProfile ) {
        return bySweptProfile();
      }
      else if ( state == ActualLocationCurveState.HasActualLocation_ByLineLocationCurveWithOptionalExtension ) {
        // The extensions come from SLANTED_COLUMN_BASE_EXTENSION at the start and
        // SLANTED_COLUMN_TOP_EXTENSION at the end, as supplied by the overrides below.
        var element = Element.GetLocation() as Autodesk.DesignScript.Geometry.Curve;
        return extendStartEndIfApplied( element );
      }
      else if ( state == ActualLocationCurveState.HasActualLocation_ByLocationPoint ) {
        var element = Element.GetLocation() as Autodesk.DesignScript.Geometry.Point;
        var baseLevel = DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt.RvtElementsSuppsDynRvtApplier.GetElementFromBuiltInParameter<Revit.Elements.Level>( Element, BuiltInParameter.FAMILY_BASE_LEVEL_PARAM );
        var topLevel = DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt.RvtElementsSuppsDynRvtApplier.GetElementFromBuiltInParameter<Revit.Elements.Level>( Element, BuiltInParameter.FAMILY_TOP_LEVEL_PARAM );

        // Both levels must resolve to Level objects; a missing or empty parameter gives null from
        // the helper and sends the column to the instance length branch.
        if ( baseLevel is object && topLevel is object ) {
          // Offsets read as 0 when the parameter is missing or has no value, so a column with no
          // offsets spans exactly from its base level to its top level.
          var baseElement = DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt.RvtElementsSuppsDynRvtApplier.GetValueFromBuiltInParameter( Element, BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM );
          var topElement = DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt.RvtElementsSuppsDynRvtApplier.GetValueFromBuiltInParameter( Element, BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM );

          // Height above the base level plus offset, e.g. a level 10.0 above the base level with
          // offset 0.5 gives 10.5, added to the point's Z, which already lies at the base level.
          var baseOffset = baseElement;
          var topOffset = topLevel.ProjectElevation - baseLevel.ProjectElevation + topElement;

          var point1 = Autodesk.DesignScript.Geometry.Point.ByCoordinates( element.X, element.Y, element.Z + baseOffset );
          var point2 = Autodesk.DesignScript.Geometry.Point.ByCoordinates( element.X, element.Y, element.Z + topOffset );

          return Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint( point1, point2 );
        }
        else {
          // Without both levels the line runs straight up from the location point by
          // INSTANCE_LENGTH_PARAM, e.g. a point at Z 2.0 with a length of 3.0 ends at Z 5.0.
          var verticalOffset = DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt.RvtElementsSuppsDynRvtApplier.GetValueFromBuiltInParameter( Element, BuiltInParameter.INSTANCE_LENGTH_PARAM );
          var wp = element.Translate( 0, 0, verticalOffset ) as Autodesk.DesignScript.Geometry.Point;
          return Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint( element, wp );
        }
      }

      throw new System.Exception( "Element not supported." );
    }
    #endregion
    #region HasActualLocation
    public override bool HasActualLocation() {
      var state = getActualLocationState();

      return state == ActualLocationCurveState.HasActualLocation_BySweptProfile ||
        state == ActualLocationCurveState.HasActualLocation_ByLineLocationCurveWithOptionalExtension ||
        state == ActualLocationCurveState.HasActualLocation_ByLocationPoint;
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Returns the state of the actual location of the element.
    /// </summary>
    private ActualLocationCurveState getActualLocationState() {
      // Order matters: the swept-profile test wins over the location type, and point-located
      // columns are recognised before the location is treated as a curve.
      if ( FamilyInstance.HasSweptProfile() ) {
        return ActualLocationCurveState.HasActualLocation_BySweptProfile;
      }
      else if ( RVTElement.Location is LocationPoint ) {
        return ActualLocationCurveState.HasActualLocation_ByLocationPoint;
      }

      // Only a straight Line location is supported; arcs and other curves map to the unsupported
      // state, which GetActualLocation turns into an exception and HasActualLocation into false.
      return ( RVTElement.Location as LocationCurve ).Curve is Autodesk.Revit.DB.Line ?
        ActualLocationCurveState.HasActualLocation_ByLineLocationCurveWithOptionalExtension :
        ActualLocationCurveState.NoActualLocation_General_ElementTypeNotSupported;
    }
    #endregion

    #region Private Methods Params
    protected override System.Collections.Generic.List<Autodesk.Revit.DB.BuiltInParameter> getParametersToExtendStartIds() {
      return new System.Collections.Generic.List<Autodesk.Revit.DB.BuiltInParameter> { BuiltInParameter.SLANTED_COLUMN_BASE_EXTENSION };
    }
    protected override System.Collections.Generic.List<Autodesk.Revit.DB.BuiltInParameter> getParametersToExtendEndIds() {
      return new System.Collections.Generic.List<Autodesk.Revit.DB.BuiltInParameter> { BuiltInParameter.SLANTED_COLUMN_TOP_EXTENSION };
    }
    #endregion

    private enum ActualLocationCurveState {
      HasActualLocation_BySweptProfile,
      HasActualLocation_ByLineLocationCurveWithOptionalExtension,
      HasActualLocation_ByLocationPoint,
      NoActualLocation_General_ElementTypeNotSupported
    }
  }
}
