/*
 * Link states shown by the dialog; other server states become NotFound.
 */
namespace Autodesk.CoordinationModelDB
{
  public enum NavisworksLinkStatusType { Loaded, Unloaded, NotFound }
}
