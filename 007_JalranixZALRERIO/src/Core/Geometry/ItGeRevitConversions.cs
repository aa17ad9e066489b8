/*
 * Converts between the core's ItGe geometry and the host's XYZ and Transform by copying
 * coordinates one by one. The matrix and transform methods mirror each other: each maps the origin
 * and the three axes through the point and vector conversions, and each call builds a new object.
 */
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Geometry;

namespace Jalranix.ZALRERIO.RevitGeometry
{
  /// <summary>
  /// Conversions between the core's ItGe types and the host's XYZ and Transform.
  /// </summary>
  public static class ItGeRevitConversions
  {
    public static ItGePoint3d asPoint(this XYZ p)
    {
      return new ItGePoint3d(p.X, p.Y, p.Z);
    }

    public static ItGeVector3d asVector(this XYZ v)
    {
      return new ItGeVector3d(v.X, v.Y, v.Z);
    }

    public static XYZ asXYZ(this ItGePoint3d p)
    {
      return new XYZ(p.x, p.y, p.z);
    }

    public static XYZ asXYZ(this ItGeVector3d v)
    {
      return new XYZ(v.x, v.y, v.z);
    }

    public static Transform asTransform(this ItGeMatrix3d m)
    {
      var t = Transform.Identity;
      t.Origin = m.origin.asXYZ();
      t.BasisX = m.xAxis.asXYZ();
      t.BasisY = m.yAxis.asXYZ();
      t.BasisZ = m.zAxis.asXYZ();
      return t;
    }

    public static ItGeMatrix3d asMatrix(this Transform t)
    {
      // The axes are copied exactly as they are, in both directions, with no normalizing or
      // orthogonality check.
      return new ItGeMatrix3d(t.Origin.asPoint(), t.BasisX.asVector(), t.BasisY.asVector(), t.BasisZ.asVector());
    }
  }
}
