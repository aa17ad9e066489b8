  /*
   * Abstract base for planar helpers; it only forwards the element and leaves both location
   * methods abstract.
   */
  namespace DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers {

  internal abstract class PlanarElementLocationHelper : ActualLocationHelper {
    #region Pseudo Constructor
    public PlanarElementLocationHelper( Revit.Elements.Element element ) : base( element ) { return; }
    #endregion
  }
}
