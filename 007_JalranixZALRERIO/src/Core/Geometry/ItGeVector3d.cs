/*
 * A mutable 3d vector for geometry math, serialized through its x, y and z members. Every operator
 * and method returns a new vector and leaves its operands unchanged. Equality allows a tolerance
 * on the length of the difference, and the hash is a constant so that it stays consistent with
 * that tolerance.
 */
using System;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Geometry
{
  /// <summary>
  /// A vector in 3d. Two vectors are equal when their difference is shorter than
  /// ItConstants.Epsilon.
  /// </summary>
  [DataContract]
  public class ItGeVector3d : IEquatable<ItGeVector3d>
  {
    [DataMember] public double x { get; set; }
    [DataMember] public double y { get; set; }
    [DataMember] public double z { get; set; }

    /// <summary>
    /// Each access builds a new vector, so a caller can change the result through the public
    /// setters without affecting anyone else.
    /// </summary>
    public static ItGeVector3d kOrigin => new ItGeVector3d(0, 0, 0);
    public static ItGeVector3d kXAxis => new ItGeVector3d(1, 0, 0);
    public static ItGeVector3d kYAxis => new ItGeVector3d(0, 1, 0);
    public static ItGeVector3d kZAxis => new ItGeVector3d(0, 0, 1);

    public ItGeVector3d() { }

    public ItGeVector3d(double x, double y, double z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public double length => Math.Sqrt(x * x + y * y + z * z);

    public double dotProduct(ItGeVector3d v)
    {
      return x * v.x + y * v.y + z * v.z;
    }

    public ItGeVector3d crossProduct(ItGeVector3d v)
    {
      return new ItGeVector3d(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
    }

    /// <summary>The unit vector of this one; the zero vector stays zero.</summary>
    public ItGeVector3d normal()
    {
      double l = length;
      // Dividing by a near-zero length would give huge or infinite parts. For example, (1e-7, 0,
      // 0) has length 1e-7, at or below Epsilon, so it returns the zero vector, not (1, 0, 0).
      return l <= ItConstants.Epsilon ? kOrigin : this / l;
    }

    /// <summary>Some vector perpendicular to this one.</summary>
    public ItGeVector3d perpVector()
    {
      // An axis nearly parallel to this vector would give a tiny cross product, so X is used only
      // when |x| < 0.9. For example, (1, 0, 0) gets the Y axis, and the cross product is (0, 0,
      // 1).
      var axis = Math.Abs(x) < 0.9 ? kXAxis : kYAxis;
      return crossProduct(axis).normal();
    }

    public static ItGeVector3d operator +(ItGeVector3d a, ItGeVector3d b)
    {
      return new ItGeVector3d(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static ItGeVector3d operator -(ItGeVector3d a, ItGeVector3d b)
    {
      return new ItGeVector3d(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static ItGeVector3d operator -(ItGeVector3d a)
    {
      return new ItGeVector3d(-a.x, -a.y, -a.z);
    }

    public static ItGeVector3d operator *(ItGeVector3d a, double f)
    {
      return new ItGeVector3d(a.x * f, a.y * f, a.z * f);
    }

    public static ItGeVector3d operator *(double f, ItGeVector3d a)
    {
      return a * f;
    }

    public static ItGeVector3d operator /(ItGeVector3d a, double f)
    {
      return new ItGeVector3d(a.x / f, a.y / f, a.z / f);
    }

    public static bool operator ==(ItGeVector3d a, ItGeVector3d b)
    {
      // Two nulls are equal, and a single null is never equal, so Equals is never called on null.
      if (ReferenceEquals(a, b)) return true;
      if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
      return a.Equals(b);
    }

    public static bool operator !=(ItGeVector3d a, ItGeVector3d b)
    {
      return !(a == b);
    }

    public bool Equals(ItGeVector3d other)
    {
      if (ReferenceEquals(other, null)) return false;
      // For example, (1, 0, 0) equals (1, 5e-7, 0). This equality is not transitive, so a chain of
      // near vectors need not be equal end to end.
      return (this - other).length <= ItConstants.Epsilon;
    }

    public override bool Equals(object obj)
    {
      return Equals(obj as ItGeVector3d);
    }

    /// <summary>Equality has a tolerance, so all vectors hash alike.</summary>
    public override int GetHashCode()
    {
      // Hashed collections therefore put every vector in one bucket and fall back to Equals for
      // each lookup.
      return 1;
    }
  }
}
