// Stand-in for the steel-modelling host's curve and plane types.
using System;
using System.Collections.Generic;

namespace Autodesk.AdvanceSteel.Geometry
{
  public class Line3d
  {
    public Line3d(Point3d point, Vector3d direction) { PointOnLine = point; Direction = new Vector3d(direction).Normalize(); }
    public Point3d PointOnLine { get; }
    public Vector3d Direction { get; }
  }

  public class Plane
  {
    public Plane(Point3d point, Vector3d normal)
    {
      PointOnPlane = point; Normal = new Vector3d(normal).Normalize();
      XAxis = Normal.GetPerpVector(); YAxis = Normal.CrossProduct(XAxis);
    }
    public Plane(Point3d point, Vector3d xAxis, Vector3d yAxis)
    {
      PointOnPlane = point; XAxis = new Vector3d(xAxis).Normalize();
      Normal = xAxis.CrossProduct(yAxis).Normalize(); YAxis = Normal.CrossProduct(XAxis);
    }
    public static Plane kXYPlane => new Plane(new Point3d(), Vector3d.kXAxis, Vector3d.kYAxis);
    public Point3d PointOnPlane { get; }
    public Point3d Origin => PointOnPlane;
    public Vector3d Normal { get; }
    public Vector3d XAxis { get; }
    /// <summary>The same plane: parallel normals and the other plane's point lying on this one.</summary>
    public bool IsEqualTo(Plane other, Tol tol)
      => Normal.IsParallelTo(other.Normal, tol) && Math.Abs((other.PointOnPlane - PointOnPlane).DotProduct(Normal)) <= tol.EqualPoint;
    public Vector3d YAxis { get; }
    /// <summary>The plane's own system: origin on the plane, Z along the normal.</summary>
    public Matrix3d GetCoordSystem() => new Matrix3d().SetCoordSystem(PointOnPlane, XAxis, YAxis, Normal);
    public void GetCoordSystem(out Point3d origin, out Vector3d xAxis, out Vector3d yAxis, out Vector3d zAxis)
      => GetCoordSystem().GetCoordSystem(out origin, out xAxis, out yAxis, out zAxis);
  }

  public abstract class Curve3d
  {
    /// <summary>The curve as a polyline (arcs keep their arc vertex information).</summary>
    public abstract Polyline3d GetPolyline3d();
  }

  public class LineSeg3d : Curve3d
  {
    public LineSeg3d(Point3d start, Point3d end) { StartPoint = start; EndPoint = end; }
    public Point3d StartPoint { get; }
    public Point3d EndPoint { get; }
    public override Polyline3d GetPolyline3d() => new Polyline3d(new[] { StartPoint, EndPoint }, null, false, false);
  }

  /// <summary>An arc given by centre, normal, radius, the start direction and the included angle.</summary>
  public class CircArc3d : Curve3d
  {
    public CircArc3d(Point3d start, Point3d onArc, Point3d end)
    {
      // centre from the three points: the plane's circumcentre
      Vector3d a = start - end, b = onArc - end;
      Vector3d n = a.CrossProduct(b);
      double d = 2 * n.DotProduct(n);
      Vector3d c = (b * a.DotProduct(a) - a * b.DotProduct(b)).CrossProduct(n) * (1.0 / d);
      _center = end + c;
      _normal = new Vector3d(n).Normalize();
      Radius = c.GetLength();
      StartPoint = start; EndPoint = end;
      Vector3d vs = start - _center, ve = end - _center;
      double ang = Math.Atan2(vs.CrossProduct(ve).DotProduct(_normal), vs.DotProduct(ve));
      IncludedAngle = ang < 0 ? ang + 2 * Math.PI : ang;
    }
    private readonly Point3d _center;
    private readonly Vector3d _normal;
    /// <summary>Copies, so a caller that transforms them leaves the arc as it is.</summary>
    public Point3d Center => new Point3d(_center);
    public Vector3d Normal => new Vector3d(_normal);
    public double Radius { get; }
    public double IncludedAngle { get; }
    public Point3d StartPoint { get; }
    public Point3d EndPoint { get; }
    public override Polyline3d GetPolyline3d()
      => new Polyline3d(new[] { StartPoint, EndPoint }, new[] { new VertexInfo(Radius, Center, Normal), new VertexInfo() }, false, true);
  }

  /// <summary>Per-vertex data of a polyline: a plain vertex, or the start of an arc segment.</summary>
  public class VertexInfo
  {
    public enum VertexInfoType { kUnknown, kLine, kArc }
    public VertexInfo() { Type = VertexInfoType.kLine; }
    public VertexInfo(double radius, Point3d center, Vector3d normal) { Type = VertexInfoType.kArc; Radius = radius; Center = center; Normal = normal; }
    public VertexInfoType Type { get; }
    public double Radius { get; }
    public Point3d Center { get; }
    public Vector3d Normal { get; }
  }

  public class Polyline3d : Curve3d
  {
    private readonly List<Point3d> _vertices;
    private readonly List<VertexInfo> _infos;

    /// <summary>An empty polyline; vertices are appended.</summary>
    public Polyline3d() : this(false) { }
    public Polyline3d(bool isClosed) : this(new Point3d[0], null, isClosed, false) { }

    public Polyline3d(Point3d[] vertices, VertexInfo[] infos, bool isClosed, bool hasArcs)
    {
      _vertices = new List<Point3d>(vertices);
      _infos = infos != null ? new List<VertexInfo>(infos) : new List<VertexInfo>();
      while (_infos.Count < _vertices.Count) _infos.Add(new VertexInfo());
      IsClosed = isClosed;
    }
    public bool IsClosed { get; }

    public void Append(Point3d vertex)
    {
      _vertices.Add(new Point3d(vertex));
      _infos.Add(new VertexInfo());
    }

    public void GetVertexAt(int index, out Point3d vertex) => vertex = new Point3d(_vertices[index]);

    /// <summary>The normal of the polyline's plane (Newell's method over its vertices).</summary>
    public Vector3d Normal
    {
      get
      {
        var n = new Vector3d();
        for (int i = 0; i < _vertices.Count; i++)
        {
          Point3d a = _vertices[i], b = _vertices[(i + 1) % _vertices.Count];
          n = n + new Vector3d((a.y - b.y) * (a.z + b.z), (a.z - b.z) * (a.x + b.x), (a.x - b.x) * (a.y + b.y));
        }
        return n.Normalize();
      }
    }
    public Point3d[] Vertices => _vertices.ConvertAll(p => new Point3d(p)).ToArray();
    public int VertexCount => _vertices.Count;
    public VertexInfo[] VertexInformation => _infos.ToArray();
    /// <summary>A single arc vertex making a full turn is a circle.</summary>
    public bool IsCircle => _vertices.Count == 1 && _infos[0].Type == VertexInfo.VertexInfoType.kArc;
    public override Polyline3d GetPolyline3d() => this;

    /// <summary>The polyline with every vertex (and arc centre) taken into another system.</summary>
    public Polyline3d TransformedBy(Matrix3d mat)
    {
      var pts = _vertices.ConvertAll(p => new Point3d(p).TransformBy(mat)).ToArray();
      var infos = _infos.ConvertAll(i => i.Type == VertexInfo.VertexInfoType.kArc
        ? new VertexInfo(i.Radius, new Point3d(i.Center).TransformBy(mat), new Vector3d(i.Normal).TransformBy(mat)) : new VertexInfo()).ToArray();
      return new Polyline3d(pts, infos, IsClosed, true);
    }
  }
}
