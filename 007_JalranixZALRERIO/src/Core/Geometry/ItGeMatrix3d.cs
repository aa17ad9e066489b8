using System;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Geometry
{
  /// <summary>
  /// An affine transform: three axis columns and a translation, applied as
  /// p' = origin + x*xAxis + y*yAxis + z*zAxis.
  /// </summary>
  [DataContract]
  public class ItGeMatrix3d
  {
    [DataMember] public ItGePoint3d origin { get; set; }
    [DataMember] public ItGeVector3d xAxis { get; set; }
    [DataMember] public ItGeVector3d yAxis { get; set; }
    [DataMember] public ItGeVector3d zAxis { get; set; }

    public static ItGeMatrix3d kIdentity => new ItGeMatrix3d(ItGePoint3d.kOrigin, ItGeVector3d.kXAxis, ItGeVector3d.kYAxis, ItGeVector3d.kZAxis);

    public ItGeMatrix3d(ItGePoint3d origin, ItGeVector3d xAxis, ItGeVector3d yAxis, ItGeVector3d zAxis)
    {
      this.origin = origin;
      this.xAxis = xAxis;
      this.yAxis = yAxis;
      this.zAxis = zAxis;
    }

    public static ItGeMatrix3d translation(ItGeVector3d v)
    {
      return new ItGeMatrix3d(ItGePoint3d.kOrigin + v, ItGeVector3d.kXAxis, ItGeVector3d.kYAxis, ItGeVector3d.kZAxis);
    }

    double det => xAxis.dotProduct(yAxis.crossProduct(zAxis));

    /// <summary>The inverse transform, or null when the axes are singular.</summary>
    public ItGeMatrix3d inverse()
    {
      double d = det;
      if (Math.Abs(d) <= ItConstants.Epsilon * ItConstants.Epsilon)
        return null;
      // Rows of the inverse of the axis matrix are the cross products over the determinant.
      var r0 = yAxis.crossProduct(zAxis) / d;
      var r1 = zAxis.crossProduct(xAxis) / d;
      var r2 = xAxis.crossProduct(yAxis) / d;
      var ix = new ItGeVector3d(r0.x, r1.x, r2.x);
      var iy = new ItGeVector3d(r0.y, r1.y, r2.y);
      var iz = new ItGeVector3d(r0.z, r1.z, r2.z);
      var o = origin.asVector();
      var io = new ItGePoint3d(-r0.dotProduct(o), -r1.dotProduct(o), -r2.dotProduct(o));
      return new ItGeMatrix3d(io, ix, iy, iz);
    }

    public static ItGePoint3d operator *(ItGeMatrix3d m, ItGePoint3d p)
    {
      return m.origin + m.xAxis * p.x + m.yAxis * p.y + m.zAxis * p.z;
    }

    public static ItGeVector3d operator *(ItGeMatrix3d m, ItGeVector3d v)
    {
      return m.xAxis * v.x + m.yAxis * v.y + m.zAxis * v.z;
    }

    /// <summary>a * b applies b first, then a.</summary>
    public static ItGeMatrix3d operator *(ItGeMatrix3d a, ItGeMatrix3d b)
    {
      return new ItGeMatrix3d(a * b.origin, a * b.xAxis, a * b.yAxis, a * b.zAxis);
    }
  }
}
