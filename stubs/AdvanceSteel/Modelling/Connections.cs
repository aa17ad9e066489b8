// Stand-in for the steel-modelling host's connecting objects (bolt patterns, welds, connectors),
// grids and special parts.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;

namespace Autodesk.AdvanceSteel.Modelling
{
  public abstract class BoltPattern : AtomicElement
  {
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kBoltPattern);
  }

  public abstract class ScrewBoltPattern : BoltPattern
  {
    protected ScrewBoltPattern() { Material = "8.8"; Role = "Bolt"; }
    public double ScrewDiameter { get; set; } = 20;
    /// <summary>The bolt's length, worked out from what it joins: the thicknesses of the connected
    /// parts, then the washers and nut of its bolt set (a nut the tables give no height, or a bolt
    /// with no set row, counts one nut as high as the bolt is thick), and a quarter of the diameter
    /// standing out of the nut; rounded up to whole 5 mm.</summary>
    public double ScrewLength
    {
      get
      {
        var n = new Vector3d(Normal).Normalize();
        double length = ConnectedIds.Select(DatabaseManager.Open).Sum(p => ThicknessAlong(p, n)) + SetHeights().Sum() + ScrewDiameter / 4;
        return System.Math.Ceiling(length / 5 - 1e-9) * 5;
      }
    }
    public string Standard { get; set; } = "DIN 6914";
    public string BoltAssembly { get; set; } = "Set";
    /// <summary>The bolts' direction: from the head towards the tip is -Normal.</summary>
    public Vector3d Normal { get; set; } = Vector3d.kZAxis;

    /// <summary>The bolt midpoints (head side) in world coordinates.</summary>
    public abstract void GetMidpoints(out Point3d[] points);

    /// <summary>Each bolt as an eight-sided prism of the screw diameter and length.</summary>
    protected override IEnumerable<ModelerBody> GetBodies()
    {
      GetMidpoints(out var pts);
      var n = new Vector3d(Normal).Normalize();
      Vector3d u = n.GetPerpVector(), v = n.CrossProduct(u);
      foreach (var p in pts)
      {
        var ring = Enumerable.Range(0, 8).Select(i => p + (u * System.Math.Cos(i * System.Math.PI / 4) + v * System.Math.Sin(i * System.Math.PI / 4)) * (ScrewDiameter / 2)).ToList();
        yield return ModelerBody.CreatePrism(ring, n * -ScrewLength);
      }
    }

    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kScrewBoltPattern);

    /// <summary>A plate's thickness; a beam's flange when the bolt runs along the section's height, else its web.</summary>
    private static double ThicknessAlong(FilerObject part, Vector3d n)
    {
      if (part is PlateBase plate) return plate.Thickness;
      if (!(part is Beam beam)) return 0;
      beam.GetMatProfToWCS().GetCoordSystem(out _, out var x, out var y, out _);
      var prof = beam.GetProfType();
      return System.Math.Abs(n.DotProduct(y)) >= System.Math.Abs(n.DotProduct(x)) ? prof.FlangeThickness : prof.WebThickness;
    }

    /// <summary>The heights of the nuts and washers in the bolt set's slots.</summary>
    private IEnumerable<double> SetHeights()
    {
      ASDataObjects.AstorBase.SetOfBolt set;
      using (var sets = ASRepository.RepositoryFactory.GetRepository<ASDataObjects.AstorBase.SetOfBolt>())
        set = sets.Select(new ASRepository.Criteria.SingleSelByMultipleProps<ASDataObjects.AstorBase.SetOfBolt>(
          new[] { "Standard", "Set", "Material", "Diameter" }, new object[] { Standard, BoltAssembly, Material, ScrewDiameter }));
      if (set == null) return new[] { ScrewDiameter };
      var slots = new[] { (set.DIN1, set.Material1, set.Diameter1), (set.DIN2, set.Material2, set.Diameter2), (set.DIN3, set.Material3, set.Diameter3) };
      using (var parts = ASRepository.RepositoryFactory.GetRepository<ASDataObjects.AstorBase.SetNutsBolt>())
        return slots.Take(set.Length - 1).Where(s => s.Item1 != null)
          .Select(s => parts.Select(new ASRepository.Criteria.SingleSelByMultipleProps<ASDataObjects.AstorBase.SetNutsBolt>(
            new[] { "Standard", "Material", "Diameter" }, new object[] { s.Item1, s.Item2, s.Item3 })))
          .Where(p => p != null && (p.Type == 1 || p.Type == 2))
          .Select(p => p.Height ?? (p.Type == 1 ? ScrewDiameter : 0)).ToList();
    }
  }

  /// <summary>Bolts in a rectangle from the first to the second corner, Nx by Ny of them (a single
  /// bolt in a direction sits in the middle).</summary>
  public class FinitRectScrewBoltPattern : ScrewBoltPattern
  {
    private readonly Point3d _pt1, _pt2;
    private readonly Vector3d _vx, _vy;
    public FinitRectScrewBoltPattern(Point3d pt1, Point3d pt2, Vector3d vx, Vector3d vy)
    {
      _pt1 = pt1; _pt2 = pt2; _vx = new Vector3d(vx).Normalize(); _vy = new Vector3d(vy).Normalize();
      Normal = _vx.CrossProduct(_vy);
    }
    public int Nx { get; set; } = 2;
    public int Ny { get; set; } = 2;

    public override void GetMidpoints(out Point3d[] points)
    {
      var d = _pt2 - _pt1;
      double lx = d.DotProduct(_vx), ly = d.DotProduct(_vy);
      var list = new List<Point3d>();
      for (int i = 0; i < Nx; i++)
        for (int j = 0; j < Ny; j++)
          list.Add(_pt1 + _vx * (Nx > 1 ? lx * i / (Nx - 1) : lx / 2) + _vy * (Ny > 1 ? ly * j / (Ny - 1) : ly / 2));
      points = list.ToArray();
    }
  }

  /// <summary>Anchor bolts: a bolt rectangle that fixes a part to its foundation.</summary>
  public class AnchorPattern : FinitRectScrewBoltPattern
  {
    public AnchorPattern(Point3d pt1, Point3d pt2, Vector3d vx, Vector3d vy) : base(pt1, pt2, vx, vy) { Role = "Anchor"; }
  }

  public abstract class WeldPattern : AtomicElement
  {
    public enum eSeamPosition { kUpperSeam, kLowerSeam }
    public enum eWeldType { kNone = 0, kFillet = 10, kButt = 20 }

    protected WeldPattern() { Role = "Weld"; }
    public Matrix3d CS { get; protected set; } = new Matrix3d();
    public string AdditionalData { get; set; } = "";
    public double MainEffectiveThroat { get; set; } = 4;
    public double Thickness { get; set; } = 4;
    public abstract double Length { get; }
    public eWeldType UpperWeldType { get; set; } = eWeldType.kFillet;
    public eWeldType GetWeldType(eSeamPosition position) => position == eSeamPosition.kUpperSeam ? UpperWeldType : eWeldType.kNone;

    /// <summary>The points of the weld in world coordinates: one for a weld point, the path for a weld line.</summary>
    public abstract void GetWeldPoints(out Point3d[] points);

    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kWeldPattern);
  }

  public class WeldPoint : WeldPattern
  {
    public WeldPoint(Point3d position, Vector3d vx, Vector3d vy)
    {
      CS = new Matrix3d().SetCoordSystem(position, vx, vy, vx.CrossProduct(vy));
    }
    public override double Length => 0;
    public override void GetWeldPoints(out Point3d[] points)
    {
      CS.GetCoordSystem(out var o, out _, out _, out _);
      points = new[] { o };
    }
  }

  /// <summary>A stud or similar connector: a cylinder of the given diameter and length.</summary>
  public class Connector : AtomicElement
  {
    private readonly Point3d _position;
    private readonly Vector3d _direction;
    public Connector(Point3d position, Vector3d direction, double diameter, double length)
    {
      _position = position; _direction = new Vector3d(direction).Normalize(); Diameter = diameter; Length = length; Role = "Connector";
    }
    public double Diameter { get; set; }
    public double Length { get; set; }
    protected override IEnumerable<ModelerBody> GetBodies()
    {
      Vector3d u = _direction.GetPerpVector(), v = _direction.CrossProduct(u);
      var ring = Enumerable.Range(0, 8).Select(i => _position + (u * System.Math.Cos(i * System.Math.PI / 4) + v * System.Math.Sin(i * System.Math.PI / 4)) * (Diameter / 2)).ToList();
      yield return ModelerBody.CreatePrism(ring, _direction * Length);
    }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kConnectorEntity);
  }

  /// <summary>A box-shaped part of its own geometry, placed by a coordinate system.</summary>
  public class SpecialPart : AtomicElement
  {
    private readonly Matrix3d _cs;
    private readonly Vector3d _size;
    public SpecialPart(Matrix3d cs, Vector3d size) { _cs = cs; _size = size; Role = "SpecialPart"; }
    protected override IEnumerable<ModelerBody> GetBodies()
    {
      var corners = new[] { new Point3d(0, 0, 0), new Point3d(_size.x, 0, 0), new Point3d(_size.x, _size.y, 0), new Point3d(0, _size.y, 0) };
      _cs.GetCoordSystem(out _, out _, out _, out var z);
      yield return ModelerBody.CreatePrism(corners.Select(p => p.TransformBy(_cs)).ToList(), z.Normalize() * _size.z);
    }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kSpecialPart);
  }

  public class GridElement
  {
    public enum eLocation { kTop, kBottom }
    private readonly Point3d _start, _end;
    private readonly string _text;
    internal GridElement(string text, Point3d start, Point3d end) { _text = text; _start = start; _end = end; }
    /// <summary>The axis line, in grid coordinates, transformed by the given matrix.</summary>
    public void GetCurve(ref Curve3d curve, Matrix3d mat) => curve = new LineSeg3d(new Point3d(_start).TransformBy(mat), new Point3d(_end).TransformBy(mat));
    public string GetTextAt(eLocation location) => _text;
  }

  /// <summary>A building grid: named axis lines in the grid's own coordinate system.</summary>
  public class Grid : FilerObject
  {
    private readonly List<GridElement> _elements = new List<GridElement>();
    public Grid(Matrix3d cs) { CS = cs; }
    public Matrix3d CS { get; set; }
    public void AddAxis(string text, Point3d start, Point3d end) => _elements.Add(new GridElement(text, start, end));
    public void GetAllElements(ref GridElement[] elements) => elements = _elements.ToArray();
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kGrid);
  }
}
