// Stand-in for the steel-modelling host's plates and plate-like parts (walls, slabs, footings):
// a contour in a plane, extruded by the thickness.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;

namespace Autodesk.AdvanceSteel.Modelling
{
  public abstract class PlateBase : MainAlias
  {
    private Point3d[] _contour;

    /// <summary>A plate of the given contour (points in the plane, world coordinates).</summary>
    protected PlateBase(Plane plane, Point3d[] contour, double thickness)
    {
      CS = plane.GetCoordSystem();
      _contour = contour.Select(p => new Point3d(p)).ToArray();
      Thickness = thickness;
      Role = "Plate";
    }

    /// <summary>A rectangle of the two side lengths, centred on the given point; the plate's
    /// system sits in its centre.</summary>
    protected PlateBase(Plane plane, Point3d center, double sideX, double sideY)
      : this(plane, Rectangle(plane, center, sideX, sideY), 0)
    {
      CS = new Plane(Project(plane, center), plane.XAxis, plane.YAxis).GetCoordSystem();
    }

    private static Point3d Project(Plane plane, Point3d p) => p - plane.Normal * (p - plane.PointOnPlane).DotProduct(plane.Normal);

    private static Point3d[] Rectangle(Plane plane, Point3d c, double sx, double sy)
    {
      c = Project(plane, c);
      Vector3d x = plane.XAxis * (sx / 2), y = plane.YAxis * (sy / 2);
      return new[] { c - x - y, c + x - y, c + x + y, c - x + y };
    }

    /// <summary>Moves the plate (its system and contour).</summary>
    public void TransformBy(Matrix3d mat)
    {
      CS = mat * CS;
      foreach (var p in _contour) p.TransformBy(mat);
    }

    /// <summary>The planes of the top and bottom faces, with the plate's X and Y axes.</summary>
    public void GetUpperAndLowerPlane(out Plane upper, out Plane lower)
    {
      CS.GetCoordSystem(out var o, out var x, out var y, out var z);
      double sign = TopIsZPositive ? 1 : -1;
      upper = new Plane(o + z * (Portioning * Thickness * sign), x, y);
      lower = new Plane(o + z * ((Portioning - 1) * Thickness * sign), x, y);
    }

    /// <summary>Stretches the contour along the plate's X axis to the given length, about its middle.</summary>
    public void SetLength(double length, bool keepCenter)
    {
      var inv = CS.GetInverse();
      var local = _contour.Select(p => new Point3d(p).TransformBy(inv)).ToArray();
      double min = local.Min(p => p.x), max = local.Max(p => p.x), mid = (min + max) / 2;
      double f = max > min ? length / (max - min) : 1;
      _contour = local.Select(p => new Point3d(mid + (p.x - mid) * f, p.y, p.z).TransformBy(CS)).ToArray();
    }

    public Matrix3d CS { get; set; }
    public double Thickness { get; set; }
    /// <summary>Where the plate lies against its plane: 1 on the positive side, 0 on the negative side.</summary>
    public double Portioning { get; set; } = 1;
    public bool TopIsZPositive { get; set; } = true;

    public Vector3d PlateNormal
    {
      get { CS.GetCoordSystem(out _, out _, out _, out var z); return z; }
    }

    /// <summary>The outer contour expressed in the given coordinate system.</summary>
    public Polyline3d GetOuterContour(Matrix3d cs)
    {
      var inv = cs.GetInverse();
      return new Polyline3d(_contour.Select(p => new Point3d(p).TransformBy(inv)).ToArray(), null, true, false);
    }

    protected override IEnumerable<ModelerBody> GetBodies()
    {
      var n = PlateNormal;
      double bottom = (Portioning - 1) * Thickness * (TopIsZPositive ? 1 : -1);
      var baseContour = _contour.Select(p => p + n * bottom).ToList();
      yield return ModelerBody.CreatePrism(baseContour, n * (TopIsZPositive ? Thickness : -Thickness));
    }

    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.eContourPlate);
  }

  public class Plate : PlateBase
  {
    public Plate(Plane plane, Point3d[] contour, double thickness) : base(plane, contour, thickness) { }
    public Plate(Plane plane, Point3d center, double sideX, double sideY) : base(plane, center, sideX, sideY) { Thickness = 10; }
    /// <summary>A plate of the host's default size (200 x 200, 10 thick) with its first corner at the point.</summary>
    public Plate(Plane plane, Point3d corner) : this(plane, corner + (plane.XAxis + plane.YAxis) * 100, 200, 200) { }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kPlate);
  }

  /// <summary>A plate folded along its edges; its geometry is the bodies of its flat segments.</summary>
  public partial class FoldedPlate : Plate
  {
    private readonly List<Plate> _segments = new List<Plate>();
    public FoldedPlate(Plane plane, Point3d[] contour, double thickness) : base(plane, contour, thickness) { _segments.Add(new Plate(plane, contour, thickness)); }
    protected override IEnumerable<ModelerBody> GetBodies()
    {
      foreach (var s in _segments)
      {
        s.GetModelerBodyList(BodyContext.eBodyContext.kModel, out var bodies);
        foreach (var b in bodies) yield return b;
      }
    }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kPlateFolded);
  }

  public class Wall : Plate
  {
    public Wall(Plane plane, Point3d center, double sideX, double sideY) : base(plane, center, sideX, sideY) { Thickness = 200; Material = "Concrete"; Role = "Wall"; }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kWall);
  }

  public class Slab : PlateBase
  {
    public Slab(Plane plane, Point3d center, double sideX, double sideY) : base(plane, center, sideX, sideY) { Thickness = 200; Material = "Concrete"; Role = "Slab"; }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kSlab);
  }

  public class FootingIsolated : Plate
  {
    public FootingIsolated(Plane plane, Point3d center, double sideX, double sideY) : base(plane, center, sideX, sideY) { Thickness = 500; Material = "Concrete"; Role = "Footing"; }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kFootingIsolated);
  }
}
