// Stand-in for the CAD platform's point and vector types.
namespace Autodesk.AutoCAD.Geometry
{
  public struct Vector3d
  {
    public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
    public double X { get; }
    public double Y { get; }
    public double Z { get; }
  }

  /// <summary>
  /// Unlike AutoCAD's Point3d, this stub has no point-minus-point operator that gives a Vector3d.
  /// </summary>
  public struct Point3d
  {
    public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
    public double X { get; }
    public double Y { get; }
    public double Z { get; }
    public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
    public static Point3d operator -(Point3d p, Vector3d v) => new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
  }
}
