namespace Jalranix.ZALRERIO.ShopDrawing.Events
{
  /// <summary>
  /// Internal event args that also carry the data of their related viewport.
  /// </summary>
  internal interface IShopDrawingIntEventArgsWithViewportData : IShopDrawingIntEventArgs, Jalranix.ZALRERIO.Events.IInternalEventArgs
  {
    /// <summary>
    /// The viewport data associated with the event.
    /// </summary>
    ViewportData Data { get; }
  }
}
