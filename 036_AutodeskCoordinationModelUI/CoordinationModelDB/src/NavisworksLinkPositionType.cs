namespace Autodesk.CoordinationModelDB
{
  /// <summary>Where a new instance of a link goes: origin to origin, or by shared coordinates.</summary>
  public enum NavisworksLinkPositionType { OriginToOrigin, SharedCoordinates }
}
