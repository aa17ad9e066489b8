/*
 * Wraps a Revit CurveLoop and turns it into a Dynamo surface by converting each curve, joining the
 * curves and patching the result.
 */
namespace DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt.DB {
  /// <summary>
  /// Class <c>CurveLoopRvtSuppsDynRvt</c> is an alternative approach to extend the Autodesk.Revit.DB.CurveLoop.
  /// beta testing
  /// </summary>
  public class CurveLoopRvtSuppsDynRvt : BaseRvtSuppsDynRvt<Autodesk.Revit.DB.CurveLoop> {
    /// <summary>
    /// Constructor of CurveLoopRvtSuppsDynRvt.
    /// </summary>
    public CurveLoopRvtSuppsDynRvt( Autodesk.Revit.DB.CurveLoop curveLoop ) : base( curveLoop ) { }

    public Autodesk.DesignScript.Geometry.Surface GetSurface() {
      System.Collections.Generic.List<Autodesk.DesignScript.Geometry.Curve> boundaryCurves = new System.Collections.Generic.List<Autodesk.DesignScript.Geometry.Curve>();
      foreach ( Autodesk.Revit.DB.Curve boundaryCurveRvt in Item ) {
        boundaryCurves.Add( Revit.GeometryConversion.RevitToProtoCurve.ToProtoType( boundaryCurveRvt ) );
      }
      // Ends within the 1e-3 tolerance are joined into one PolyCurve, which Surface.ByPatch then
      // fills.
      return Autodesk.DesignScript.Geometry.Surface.ByPatch(
        Autodesk.DesignScript.Geometry.PolyCurve.ByJoinedCurves( boundaryCurves, 1e-3 ) );
    }
  }
}
