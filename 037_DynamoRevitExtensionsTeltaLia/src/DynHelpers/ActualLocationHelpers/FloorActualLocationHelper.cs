  namespace DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers {

  internal partial class FloorActualLocationHelper : PlanarElementLocationHelper {
    #region Pseudo Constructor
    /// <summary>
    /// Floors report a location unconditionally; the check does not inspect the element.
    /// </summary>
    public FloorActualLocationHelper( Revit.Elements.Element element ) : base( element ) { return; }
    #endregion
    #region HasActualLocation
    /// <summary>
    /// Returns True if element has an Actual Location
    /// Returns False if element has no Actual Location or if element is not supported.
    /// </summary>
    public override bool HasActualLocation() {
      return true;
    }
    #endregion
  }
}
