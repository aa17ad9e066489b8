  namespace DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers {
  using System.Linq;
  using Autodesk.DesignScript.Geometry;
  using Revit.GeometryConversion;
  using RvtElementsSuppsDynRvt;
  using BuiltInParameter = Autodesk.Revit.DB.BuiltInParameter;

  internal partial class FloorActualLocationHelper {
    #region GetActualLocation
    /// <summary>
    /// Like the wall's centre surface: the floor's top faces moved down by half the floor's
    /// thickness, joined into one PolySurface.
    /// </summary>
    public override Geometry GetActualLocation() {
      var floor = ActualLocationHelper.Document.GetElement( Element.UniqueId ) as Autodesk.Revit.DB.Floor;
      var topSurfaces = Autodesk.Revit.DB.HostObjectUtils.GetTopFaces( floor )
        .SelectMany( faceReference => ( ActualLocationHelper.Document.GetElement( faceReference ).GetGeometryObjectFromReference( faceReference ) as Autodesk.Revit.DB.Face ).ToProtoType() );
      // A missing thickness parameter reads as 0, which leaves the top faces where they are.
      var halfThickness = Element.GetValueFromBuiltInParameter( BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM ) / 2;
      return PolySurface.ByJoinedSurfaces( topSurfaces.Select( surface => surface.Translate( 0, 0, -halfThickness ) as Surface ) );
    }
    #endregion
  }
}
