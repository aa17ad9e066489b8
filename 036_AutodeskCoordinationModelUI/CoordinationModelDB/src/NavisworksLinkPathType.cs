/*
 * Whether a link's saved path is absolute or relative to the document.
 */
namespace Autodesk.CoordinationModelDB
{
  public enum NavisworksLinkPathType { Absolute, Relative }
}
