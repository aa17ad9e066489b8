using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalranix.ZALRERIO.Geometry
{
  /// <summary>A bounded curve in 3d.</summary>
  public abstract class ItGeCurve3d
  {
    public abstract ItGePoint3d startPoint { get; }
    public abstract ItGePoint3d endPoint { get; }
    public abstract double length { get; }
    public abstract ItGeBoundBlock3d boundBlock();
  }

  /// <summary>A straight segment between two points.</summary>
  public class ItGeLineSeg3d : ItGeCurve3d
  {
    readonly ItGePoint3d m_start;
    readonly ItGePoint3d m_end;

    public ItGeLineSeg3d(ItGePoint3d start, ItGePoint3d end)
    {
      m_start = start;
      m_end = end;
    }

    public override ItGePoint3d startPoint => m_start;
    public override ItGePoint3d endPoint => m_end;
    public override double length => m_start.distanceTo(m_end);
    public ItGeVector3d direction => (m_end - m_start).normal();

    public override ItGeBoundBlock3d boundBlock()
    {
      return new ItGeBoundBlock3d(m_start, m_start).extend(m_end);
    }
  }

  /// <summary>
  /// A circular arc (or full circle) given by centre, normal, radius and the angles of its ends
  /// measured from refVec about the normal.
  /// </summary>
  public class ItGeCircArc3d : ItGeCurve3d
  {
    public ItGePoint3d center { get; }
    public ItGeVector3d normal { get; }
    public ItGeVector3d refVec { get; }
    public double radius { get; }
    public double startAngle { get; }
    public double endAngle { get; }

    /// <summary>The full circle of the radius about the centre, in the plane of the normal.</summary>
    public ItGeCircArc3d(ItGePoint3d center, ItGeVector3d normal, double radius)
    {
      this.center = center;
      this.normal = normal.normal();
      this.radius = radius;
      refVec = this.normal.perpVector();
      startAngle = 0;
      endAngle = 2 * Math.PI;
    }

    /// <summary>The arc from start through middle to end.</summary>
    public ItGeCircArc3d(ItGePoint3d start, ItGePoint3d middle, ItGePoint3d end)
    {
      var a = middle - start;
      var b = end - start;
      var n = a.crossProduct(b);
      double n2 = n.dotProduct(n);
      if (n2 <= ItConstants.Epsilon * ItConstants.Epsilon)
        throw new ArgumentException("The three points of an arc lie on one line.");
      // Circumcentre of the triangle start, middle, end.
      var toCenter = (n.crossProduct(a) * b.dotProduct(b) + b.crossProduct(n) * a.dotProduct(a)) / (2 * n2);
      center = start + toCenter;
      normal = n.normal();
      radius = toCenter.length;
      refVec = (start - center).normal();
      startAngle = 0;
      endAngle = angleOf(end);
    }

    double angleOf(ItGePoint3d p)
    {
      var v = (p - center).normal();
      double angle = Math.Atan2(normal.crossProduct(refVec).dotProduct(v), refVec.dotProduct(v));
      return angle < 0 ? angle + 2 * Math.PI : angle;
    }

    public ItGePoint3d pointAt(double angle)
    {
      var yVec = normal.crossProduct(refVec);
      return center + refVec * (radius * Math.Cos(angle)) + yVec * (radius * Math.Sin(angle));
    }

    public override ItGePoint3d startPoint => pointAt(startAngle);
    public override ItGePoint3d endPoint => pointAt(endAngle);
    public override double length => radius * (endAngle - startAngle);

    /// <summary>
    /// The box of the arc: its end points and every point where it is extreme along an axis.
    /// </summary>
    public override ItGeBoundBlock3d boundBlock()
    {
      var points = new List<ItGePoint3d> { startPoint, endPoint };
      var yVec = normal.crossProduct(refVec);
      foreach (var axis in new[] { ItGeVector3d.kXAxis, ItGeVector3d.kYAxis, ItGeVector3d.kZAxis })
      {
        double c = refVec.dotProduct(axis), s = yVec.dotProduct(axis);
        if (Math.Abs(c) <= ItConstants.Epsilon && Math.Abs(s) <= ItConstants.Epsilon)
          continue;
        double t = Math.Atan2(s, c);
        foreach (double angle in new[] { t, t + Math.PI, t - Math.PI, t + 2 * Math.PI })
          if (angle >= startAngle && angle <= endAngle)
            points.Add(pointAt(angle));
      }
      var block = new ItGeBoundBlock3d(points[0], points[0]);
      foreach (var p in points.Skip(1))
        block.extend(p);
      return block;
    }
  }
}
