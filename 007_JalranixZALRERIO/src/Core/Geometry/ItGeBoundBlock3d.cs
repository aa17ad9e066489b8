using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Geometry
{
  /// <summary>
  /// An axis-aligned bounding block given by its minimum and maximum corner.
  /// </summary>
  [DataContract]
  public class ItGeBoundBlock3d
  {
    [DataMember] public ItGePoint3d minPoint { get; private set; }
    [DataMember] public ItGePoint3d maxPoint { get; private set; }

    /// <summary>The block from its minimum to its maximum corner, taken as given.</summary>
    public ItGeBoundBlock3d(ItGePoint3d minPoint, ItGePoint3d maxPoint)
    {
      this.minPoint = new ItGePoint3d(minPoint);
      this.maxPoint = new ItGePoint3d(maxPoint);
    }

    public ItGeBoundBlock3d(ItGeBoundBlock3d other)
    {
      minPoint = new ItGePoint3d(other.minPoint);
      maxPoint = new ItGePoint3d(other.maxPoint);
    }

    public bool contains(ItGePoint3d p)
    {
      double e = ItConstants.Epsilon;
      return p.x >= minPoint.x - e && p.y >= minPoint.y - e && p.z >= minPoint.z - e
          && p.x <= maxPoint.x + e && p.y <= maxPoint.y + e && p.z <= maxPoint.z + e;
    }

    /// <summary>Grows the block so that it holds the point.</summary>
    public ItGeBoundBlock3d extend(ItGePoint3d p)
    {
      minPoint = new ItGePoint3d(Math.Min(minPoint.x, p.x), Math.Min(minPoint.y, p.y), Math.Min(minPoint.z, p.z));
      maxPoint = new ItGePoint3d(Math.Max(maxPoint.x, p.x), Math.Max(maxPoint.y, p.y), Math.Max(maxPoint.z, p.z));
      return this;
    }

    /// <summary>
    /// The block is kept as its two corners, so it is always a box; with toBox false nothing
    /// changes either.
    /// </summary>
    public ItGeBoundBlock3d setToBox(bool toBox)
    {
      return this;
    }

    /// <summary>Moves the block through the matrix and bounds the eight moved corners.</summary>
    public ItGeBoundBlock3d transformBy(ItGeMatrix3d m)
    {
      var corners = new[]
      {
        new ItGePoint3d(minPoint.x, minPoint.y, minPoint.z), new ItGePoint3d(maxPoint.x, minPoint.y, minPoint.z),
        new ItGePoint3d(minPoint.x, maxPoint.y, minPoint.z), new ItGePoint3d(maxPoint.x, maxPoint.y, minPoint.z),
        new ItGePoint3d(minPoint.x, minPoint.y, maxPoint.z), new ItGePoint3d(maxPoint.x, minPoint.y, maxPoint.z),
        new ItGePoint3d(minPoint.x, maxPoint.y, maxPoint.z), new ItGePoint3d(maxPoint.x, maxPoint.y, maxPoint.z),
      }.Select(c => m * c).ToList();
      minPoint = new ItGePoint3d(corners.Min(c => c.x), corners.Min(c => c.y), corners.Min(c => c.z));
      maxPoint = new ItGePoint3d(corners.Max(c => c.x), corners.Max(c => c.y), corners.Max(c => c.z));
      return this;
    }
  }
}
