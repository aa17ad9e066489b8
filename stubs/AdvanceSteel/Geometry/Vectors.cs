// Stand-in for the steel-modelling host's geometry types: points and vectors with their arithmetic.
using System;

namespace Autodesk.AdvanceSteel.Geometry
{
  public static class Constants
  {
    public const double kPio4 = Math.PI / 4;
  }

  public static class GeometryUtils
  {
    public const double PI = Math.PI;
    public const double PIDIV180 = Math.PI / 180.0;
  }

  public class Tol
  {
    public Tol() : this(1e-9, 1e-9) { }
    public Tol(double equalPoint, double equalVector) { EqualPoint = equalPoint; EqualVector = equalVector; }
    public double EqualPoint { get; set; }
    public double EqualVector { get; set; }
  }

  public class Point2d
  {
    public double x, y;
    public Point2d() { }
    public Point2d(double x, double y) { this.x = x; this.y = y; }
  }

  /// <summary>A 2D placement: rotation/scale and translation, p' = M * p.</summary>
  public class Matrix2d
  {
    internal readonly double[,] m = { { 1, 0, 0 }, { 0, 1, 0 } };
    public static Matrix2d kIdentity => new Matrix2d();
    public Matrix2d SetToTranslation(Vector2d v)
    {
      m[0, 0] = 1; m[0, 1] = 0; m[0, 2] = v.x; m[1, 0] = 0; m[1, 1] = 1; m[1, 2] = v.y;
      return this;
    }
    public Point2d Apply(Point2d p) => new Point2d(m[0, 0] * p.x + m[0, 1] * p.y + m[0, 2], m[1, 0] * p.x + m[1, 1] * p.y + m[1, 2]);
  }

  public class Vector2d
  {
    public double x, y;
    public Vector2d() { }
    public Vector2d(double x, double y) { this.x = x; this.y = y; }
  }

  public class Point3d
  {
    public double x, y, z;
    public Point3d() { }
    public Point3d(double set_x, double set_y, double set_z) { x = set_x; y = set_y; z = set_z; }
    public Point3d(Point3d pt) : this(pt.x, pt.y, pt.z) { }
    public Point3d Set(double set_x, double set_y, double set_z) { x = set_x; y = set_y; z = set_z; return this; }
    public static Point3d kOrigin => new Point3d();

    /// <summary>Transforms this point in place and returns it.</summary>
    public Point3d TransformBy(Matrix3d mat)
    {
      double[] r = mat.Apply(x, y, z, 1);
      x = r[0]; y = r[1]; z = r[2];
      return this;
    }
    public double DistanceTo(Point3d pt) => (this - pt).GetLength();
    public bool IsEqualTo(Point3d pt, Tol tol) => DistanceTo(pt) <= tol.EqualPoint;
    public bool IsEqualTo(Point3d pt) => IsEqualTo(pt, new Tol());
    public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Point3d operator +(Point3d a, Vector3d v) => new Point3d(a.x + v.x, a.y + v.y, a.z + v.z);
    public static Point3d operator -(Point3d a, Vector3d v) => new Point3d(a.x - v.x, a.y - v.y, a.z - v.z);
    public override string ToString() => $"({x},{y},{z})";
  }

  public class Vector3d
  {
    public double x, y, z;
    public Vector3d() { }
    public Vector3d(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
    public Vector3d(Vector3d v) : this(v.x, v.y, v.z) { }
    public static Vector3d kXAxis => new Vector3d(1, 0, 0);
    public static Vector3d kYAxis => new Vector3d(0, 1, 0);
    public static Vector3d kZAxis => new Vector3d(0, 0, 1);
    /// <summary>The null vector, the neutral start value of the host's vector type.</summary>
    public static Vector3d kIdentity => new Vector3d();

    public double GetLength() => Math.Sqrt(x * x + y * y + z * z);
    public bool IsZeroLength() => GetLength() <= 1e-12;
    /// <summary>Normalizes in place and returns this vector; a null vector stays null.</summary>
    public Vector3d Normalize()
    {
      double l = GetLength();
      if (l > 1e-12) { x /= l; y /= l; z /= l; }
      return this;
    }
    public Vector3d GetNormal() => new Vector3d(this).Normalize();
    public double DotProduct(Vector3d v) => x * v.x + y * v.y + z * v.z;
    public Vector3d CrossProduct(Vector3d v) => new Vector3d(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
    public bool IsParallelTo(Vector3d v, Tol tol) => CrossProduct(v).GetLength() <= tol.EqualVector * GetLength() * v.GetLength() && !IsZeroLength() && !v.IsZeroLength();
    public bool IsParallelTo(Vector3d v) => IsParallelTo(v, new Tol(1e-9, 1e-9));
    public bool IsCodirectionalTo(Vector3d v, Tol tol) => IsParallelTo(v, tol) && DotProduct(v) > 0;
    public bool IsPerpendicularTo(Vector3d v, Tol tol) => Math.Abs(GetNormal().DotProduct(v.GetNormal())) <= tol.EqualVector && !IsZeroLength() && !v.IsZeroLength();
    /// <summary>Any unit vector perpendicular to this one.</summary>
    public Vector3d GetPerpVector()
    {
      Vector3d other = Math.Abs(z) < 0.9 * GetLength() ? kZAxis : kXAxis;
      return CrossProduct(other).Normalize();
    }
    /// <summary>Rotates/scales in place; a vector takes no translation.</summary>
    public Vector3d TransformBy(Matrix3d mat)
    {
      double[] r = mat.Apply(x, y, z, 0);
      x = r[0]; y = r[1]; z = r[2];
      return this;
    }
    public static Vector3d operator *(Vector3d v, double d) => new Vector3d(v.x * d, v.y * d, v.z * d);
    public static Vector3d operator *(double d, Vector3d v) => v * d;
    public static Vector3d operator /(Vector3d v, double d) => new Vector3d(v.x / d, v.y / d, v.z / d);
    public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3d operator -(Vector3d v) => new Vector3d(-v.x, -v.y, -v.z);
    public override string ToString() => $"({x},{y},{z})";
  }
}
