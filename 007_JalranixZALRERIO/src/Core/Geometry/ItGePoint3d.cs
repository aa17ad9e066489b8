/*
 * A serializable point with settable coordinates; adding or subtracting a vector gives a new
 * point, subtracting two points gives the vector between them, and both distance and equality are
 * measured through that difference.
 */
using System;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Geometry
{
  /// <summary>
  /// A point in 3d. Two points are equal when they lie within ItConstants.Epsilon of each other.
  /// </summary>
  [DataContract]
  public class ItGePoint3d : IEquatable<ItGePoint3d>
  {
    [DataMember] public double x { get; set; }
    [DataMember] public double y { get; set; }
    [DataMember] public double z { get; set; }

    public static readonly ItGePoint3d kOrigin = new ItGePoint3d(0, 0, 0);

    public ItGePoint3d() { }

    public ItGePoint3d(double x, double y, double z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public ItGePoint3d(ItGePoint3d other) : this(other.x, other.y, other.z) { }

    public double distanceTo(ItGePoint3d other)
    {
      return (this - other).length;
    }

    public ItGeVector3d asVector()
    {
      return new ItGeVector3d(x, y, z);
    }

    public static ItGePoint3d operator +(ItGePoint3d p, ItGeVector3d v)
    {
      return new ItGePoint3d(p.x + v.x, p.y + v.y, p.z + v.z);
    }

    public static ItGePoint3d operator -(ItGePoint3d p, ItGeVector3d v)
    {
      return new ItGePoint3d(p.x - v.x, p.y - v.y, p.z - v.z);
    }

    public static ItGeVector3d operator -(ItGePoint3d a, ItGePoint3d b)
    {
      return new ItGeVector3d(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static bool operator ==(ItGePoint3d a, ItGePoint3d b)
    {
      // Two nulls are equal and a single null is unequal, so Equals is only reached with two
      // non-null points.
      if (ReferenceEquals(a, b)) return true;
      if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
      return a.Equals(b);
    }

    public static bool operator !=(ItGePoint3d a, ItGePoint3d b)
    {
      return !(a == b);
    }

    public bool Equals(ItGePoint3d other)
    {
      if (ReferenceEquals(other, null)) return false;
      // Tolerant equality is not transitive: with a at 0, b at 0.8·Epsilon and c at 1.6·Epsilon on
      // one axis, a equals b and b equals c, but a does not equal c.
      return distanceTo(other) <= ItConstants.Epsilon;
    }

    public override bool Equals(object obj)
    {
      return Equals(obj as ItGePoint3d);
    }

    /// <summary>Equality has a tolerance, so all points hash alike.</summary>
    public override int GetHashCode()
    {
      // Rounded coordinates could put two points lying within Epsilon into different buckets, so a
      // constant is used; hash sets of points then compare every entry.
      return 0;
    }

    public override string ToString()
    {
      // Invariant culture keeps a dot as the decimal separator everywhere, e.g. "(1.5, 0, -2)".
      return FormattableString.Invariant($"({x}, {y}, {z})");
    }
  }
}
