namespace DynamoRevitExtensionsTeltaLia.RvtElementsSuppsDynRvt {

  /// <summary>
  /// Class <c>BaseRvtSuppsDynRvt</c>.
  /// beta testing
  /// </summary>
  public abstract class BaseRvtSuppsDynRvt<T> where T : class {
    /// <summary>
    /// Construcor of BaseRvtSuppsDynRvt.
    /// </summary>
    protected BaseRvtSuppsDynRvt( T item ) => _item = item is null
      ? throw new System.ArgumentNullException( nameof( item ), message: "Input item is null" )
      : item is null
        ? throw new System.ArgumentException( "Invalid input item type", nameof( item ) )
        : _item = item;

    /// <summary>
    /// Set only by the constructor, which rejects null, so Item is never null.
    /// </summary>
    private T _item;

    /// <summary>
    /// Get the Revit Element from the pseudo class.
    /// </summary>
    public T Item => _item;
  }
}
