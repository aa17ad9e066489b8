namespace DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt.DB {
  /// <summary>
  /// Class <c>ElementRvtSuppsDynRvt</c>.
  /// beta testing
  /// </summary>
  public class ElementRvtSuppsDynRvt : BaseRvtSuppsDynRvt<Autodesk.Revit.DB.Element> {
    /// <summary>
    /// Constructor of ElementRvtSuppsDynRvt.
    /// </summary>
    public ElementRvtSuppsDynRvt( Autodesk.Revit.DB.Element element ) : base( element ) { }
  }
}
