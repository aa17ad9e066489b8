namespace DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt {
  using System.Linq;

  /// <summary>
  /// Class <c>RvtElementsSuppsDynRvtApplier</c>.
  /// static class to apply the pseudo class to the Revit Elements.
  /// beta testing
  /// </summary>
  public static class RvtElementsSuppsDynRvtApplier {
    /// <summary>
    /// Static method to apply the pseudo class as Autodesk.Revit.DB.Element.SuppsDynRvt.
    /// </summary>
    /// <param name="element">The element that will be extended.</param>
    /// <returns>The pseudo class.</returns>
    public static RvtElementsSuppsDynRvt.DB.ElementRvtSuppsDynRvt SuppsDynRvt(this Autodesk.Revit.DB.Element element) {
      // Wraps the element without copying it; the base constructor throws ArgumentNullException
      // when element is null.
      return new DB.ElementRvtSuppsDynRvt(element);
    }

    /// <summary>
    /// Static method to apply the pseudo class as Autodesk.Revit.DB.CurveLoop.SuppsDynRvt.
    /// </summary>
    /// <param name="curveLoop">The curve loop that will be extended.</param>
    /// <returns>The pseudo class.</returns>
    public static RvtElementsSuppsDynRvt.DB.CurveLoopRvtSuppsDynRvt SuppsDynRvt(this Autodesk.Revit.DB.CurveLoop curveLoop) {
      return new DB.CurveLoopRvtSuppsDynRvt(curveLoop);
    }

    /// <summary>
    /// Returns null when obj is null or not a T, so callers must check the result rather than catch
    /// an exception.
    /// </summary>
    public static T TryCast<T>( this object obj ) where T : class {
      return obj is T ? obj as T : default( T );
    }

    public static Revit.Elements.Parameter GetParameter(
      this Revit.Elements.Element elem,
      Autodesk.Revit.DB.BuiltInParameter parameterID ) {
      // Parameter ids are compared as the long value of the built-in enum; a null element yields
      // null instead of throwing.
      return elem?.Parameters.FirstOrDefault( x => x.Id == ( long )parameterID );
    }

    public static T GetElementFromBuiltInParameter<T>(
     this Revit.Elements.Element elem,
     Autodesk.Revit.DB.BuiltInParameter param ) where T : class {
      var parameter = GetParameter( elem, param );
      // A missing parameter, an unset parameter or a value of another type all give null.
      return ( parameter is null || !parameter.HasValue ) ? default( T ) : TryCast<T>( parameter.Value );
    }

    public static double GetValueFromBuiltInParameter( this Revit.Elements.Element elem, Autodesk.Revit.DB.BuiltInParameter param ) {
      var parameter = GetParameter( elem, param );
      // Missing or unset parameters read as 0, so an absent offset or extension has no effect on
      // the geometry.
      return ( parameter is null || !parameter.HasValue ) ? default( double ) : System.Convert.ToDouble( parameter.Value );
    }
  }
}
