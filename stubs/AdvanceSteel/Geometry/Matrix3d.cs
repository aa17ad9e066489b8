// Stand-in for the steel-modelling host's 3D transformation matrix (column vectors: p' = M * p).
using System;

namespace Autodesk.AdvanceSteel.Geometry
{
  public class Matrix3d
  {
    private readonly double[,] m = new double[4, 4];

    public Matrix3d() { for (int i = 0; i < 4; i++) m[i, i] = 1; }
    public Matrix3d(Matrix3d other) { Array.Copy(other.m, m, 16); }

    /// <summary>A fresh identity each time, so callers may change it.</summary>
    public static Matrix3d kIdentity => new Matrix3d();

    internal double[] Apply(double x, double y, double z, double w)
    {
      var r = new double[3];
      for (int i = 0; i < 3; i++) r[i] = m[i, 0] * x + m[i, 1] * y + m[i, 2] * z + m[i, 3] * w;
      return r;
    }

    public Matrix3d SetCoordSystem(Point3d origin, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis)
    {
      var axes = new[] { xAxis, yAxis, zAxis };
      for (int c = 0; c < 3; c++) { m[0, c] = axes[c].x; m[1, c] = axes[c].y; m[2, c] = axes[c].z; m[3, c] = 0; }
      m[0, 3] = origin.x; m[1, 3] = origin.y; m[2, 3] = origin.z; m[3, 3] = 1;
      return this;
    }

    public void GetCoordSystem(out Point3d origin, out Vector3d xAxis, out Vector3d yAxis, out Vector3d zAxis)
    {
      origin = new Point3d(m[0, 3], m[1, 3], m[2, 3]);
      xAxis = new Vector3d(m[0, 0], m[1, 0], m[2, 0]);
      yAxis = new Vector3d(m[0, 1], m[1, 1], m[2, 1]);
      zAxis = new Vector3d(m[0, 2], m[1, 2], m[2, 2]);
    }

    public Matrix3d SetTranslation(Vector3d v)
    {
      m[0, 3] = v.x; m[1, 3] = v.y; m[2, 3] = v.z;
      return this;
    }

    public Vector3d GetTranslation() => new Vector3d(m[0, 3], m[1, 3], m[2, 3]);

    public static Matrix3d GetTranslation(Vector3d v) => new Matrix3d().SetTranslation(v);

    /// <summary>Rotation by angle (radians) about an axis through the origin or through center.</summary>
    public static Matrix3d GetRotation(double angle, Vector3d axis, Point3d center = null)
    {
      var u = new Vector3d(axis).Normalize();
      double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
      var r = new Matrix3d();
      r.m[0, 0] = t * u.x * u.x + c; r.m[0, 1] = t * u.x * u.y - s * u.z; r.m[0, 2] = t * u.x * u.z + s * u.y;
      r.m[1, 0] = t * u.x * u.y + s * u.z; r.m[1, 1] = t * u.y * u.y + c; r.m[1, 2] = t * u.y * u.z - s * u.x;
      r.m[2, 0] = t * u.x * u.z - s * u.y; r.m[2, 1] = t * u.y * u.z + s * u.x; r.m[2, 2] = t * u.z * u.z + c;
      if (center != null)
      {
        var moved = new Point3d(center).TransformBy(r);
        r.SetTranslation(center - moved);
      }
      return r;
    }

    /// <summary>Makes this matrix the rotation about an axis through the origin (or center).</summary>
    public Matrix3d SetToRotation(double angle, Vector3d axis, Point3d center = null)
    {
      Array.Copy(GetRotation(angle, axis, center).m, m, 16);
      return this;
    }

    /// <summary>this = this * other (other is applied first).</summary>
    public Matrix3d PostMultBy(Matrix3d other)
    {
      Array.Copy((this * other).m, m, 16);
      return this;
    }

    public double Determinant()
    {
      return m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1])
           - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0])
           + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
    }

    public bool IsMirroring() => Determinant() < 0;

    /// <summary>Inverse of an affine matrix (3x3 part inverted, translation carried along).</summary>
    public Matrix3d GetInverse()
    {
      double det = Determinant();
      if (Math.Abs(det) < 1e-300) throw new InvalidOperationException("Singular matrix");
      var r = new Matrix3d();
      r.m[0, 0] = (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1]) / det;
      r.m[0, 1] = (m[0, 2] * m[2, 1] - m[0, 1] * m[2, 2]) / det;
      r.m[0, 2] = (m[0, 1] * m[1, 2] - m[0, 2] * m[1, 1]) / det;
      r.m[1, 0] = (m[1, 2] * m[2, 0] - m[1, 0] * m[2, 2]) / det;
      r.m[1, 1] = (m[0, 0] * m[2, 2] - m[0, 2] * m[2, 0]) / det;
      r.m[1, 2] = (m[0, 2] * m[1, 0] - m[0, 0] * m[1, 2]) / det;
      r.m[2, 0] = (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]) / det;
      r.m[2, 1] = (m[0, 1] * m[2, 0] - m[0, 0] * m[2, 1]) / det;
      r.m[2, 2] = (m[0, 0] * m[1, 1] - m[0, 1] * m[1, 0]) / det;
      for (int i = 0; i < 3; i++)
        r.m[i, 3] = -(r.m[i, 0] * m[0, 3] + r.m[i, 1] * m[1, 3] + r.m[i, 2] * m[2, 3]);
      return r;
    }

    public static Matrix3d operator *(Matrix3d a, Matrix3d b)
    {
      var r = new Matrix3d();
      for (int i = 0; i < 4; i++)
        for (int j = 0; j < 4; j++)
        {
          double s = 0;
          for (int k = 0; k < 4; k++) s += a.m[i, k] * b.m[k, j];
          r.m[i, j] = s;
        }
      return r;
    }
  }
}
