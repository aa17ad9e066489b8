// Stand-in for the steel-modelling host's part features: holes with their arrangement, contour
// notches and corner fillets. Each gives the cut as a recipe (contours in a plane and a depth).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.Arrangement;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.Arrangement
{
  /// <summary>Nx by Ny positions with spacings Dx, Dy, placed by a 2D matrix.</summary>
  public class RectangularArranger
  {
    private readonly Matrix2d _mat;
    private readonly double _dx, _dy;
    private readonly int _nx, _ny;
    public RectangularArranger(Matrix2d mat, double dx, double dy, int nx, int ny) { _mat = mat; _dx = dx; _dy = dy; _nx = nx; _ny = ny; }
    public IEnumerable<Point2d> GetPositions()
    {
      for (int i = 0; i < _nx; i++)
        for (int j = 0; j < _ny; j++)
          yield return _mat.Apply(new Point2d(i * _dx, j * _dy));
    }
  }
}

namespace Autodesk.AdvanceSteel.Connection
{
  public class Hole
  {
    public enum eHoleType { kDrilled, kCountersunk, kCounterbored, kSpotFaced, kCounterHoe, kSlotted, kTapped }
    protected Hole() { }
    public Hole(double diameter) { Diameter = diameter; }
    public double Diameter { get; set; }
    /// <summary>The hole's outline around its position.</summary>
    internal virtual Polyline3d GetContour(Point2d at)
      => new Polyline3d(new[] { new Point3d(at.x + Diameter / 2, at.y, 0) }, new[] { new VertexInfo(Diameter / 2, new Point3d(at.x, at.y, 0), Vector3d.kZAxis) }, true, true);
  }

  public class ExtendedHole : Hole
  {
    public ExtendedHole(eHoleType type) { HoleType = type; }
    public eHoleType HoleType { get; }
    public double SunkDepth { get; set; }
    public double Alpha_e { get; set; }
    public double HeadDiameter { get; set; }
    public bool IsTappingRight { get; set; } = true;
  }

  /// <summary>A slot: two half circles of the diameter joined over the slot length.</summary>
  public class SlottedHole : Hole
  {
    public enum eDirection { kCentered, kStart, kEnd }
    public SlottedHole(double diameter, double length, eDirection direction) : base(diameter) { Length = length; Direction = direction; }
    public double Length { get; }
    public eDirection Direction { get; }
    internal override Polyline3d GetContour(Point2d at)
    {
      double r = Diameter / 2, half = (Length - Diameter) / 2;
      var pts = new[] { new Point3d(at.x - half, at.y - r, 0), new Point3d(at.x + half, at.y - r, 0), new Point3d(at.x + half, at.y + r, 0), new Point3d(at.x - half, at.y + r, 0) };
      var infos = new[] { new VertexInfo(), new VertexInfo(r, new Point3d(at.x + half, at.y, 0), Vector3d.kZAxis), new VertexInfo(), new VertexInfo(r, new Point3d(at.x - half, at.y, 0), Vector3d.kZAxis) };
      return new Polyline3d(pts, infos, true, true);
    }
  }

  /// <summary>Holes through a part: the hole shape at each arranger position in the XY plane of
  /// the given system, cut along its Z through the given depth.</summary>
  public abstract class ConnectionHoleFeature : FeatureObject
  {
    protected ConnectionHoleFeature(Matrix3d cs) { CS = cs; }
    public Matrix3d CS { get; set; }
    public RectangularArranger Arranger { get; set; }
    public Hole Hole { get; set; }
    protected abstract double CutDepth { get; }

    public override IBodyRecipe Recipe => Arranger == null || Hole == null ? null : new BodyRecipe
    {
      Type = eRecipeType.eHoleBody,
      Mat2WCS = CS * Matrix3d.GetTranslation(new Vector3d(0, 0, -CutDepth / 2)),
      Contours = Arranger.GetPositions().Select(Hole.GetContour).ToArray(),
      Depth = CutDepth
    };
  }

  public class ConnectionHolePlate : ConnectionHoleFeature
  {
    private readonly Plate _plate;
    public ConnectionHolePlate(Plate plate, Matrix3d cs) : base(cs) { _plate = plate; }
    /// <summary>Twice the thickness, centred on the hole system, so the cut crosses the plate.</summary>
    protected override double CutDepth => 2 * _plate.Thickness;
  }

  public class ConnectionHoleBeam : ConnectionHoleFeature
  {
    private readonly Beam _beam;
    public ConnectionHoleBeam(Beam beam, Matrix3d cs, Beam.eEnd end) : base(cs) { _beam = beam; End = end; }
    public Beam.eEnd End { get; }
    protected override double CutDepth => 2 * Math.Max(_beam.GetProfType().Height, _beam.GetProfType().Width);
  }
}

namespace Autodesk.AdvanceSteel.Modelling
{
  /// <summary>Cuts a closed contour out of a part, through the whole part.</summary>
  public abstract class ContourNotchFeature : FeatureObject
  {
    /// <summary>The contour plane's system and the contour in it.</summary>
    protected abstract Matrix3d ContourCS { get; }
    protected abstract Polyline3d LocalContour { get; }
    protected abstract double CutDepth { get; }

    public override IBodyRecipe Recipe => new BodyRecipe
    {
      Type = eRecipeType.eNotchBody,
      Mat2WCS = ContourCS * Matrix3d.GetTranslation(new Vector3d(0, 0, -CutDepth / 2)),
      Contours = new[] { LocalContour },
      Depth = CutDepth
    };

    protected static Polyline3d ToLocal(Polyline3d world, Matrix3d cs) => world.TransformedBy(cs.GetInverse());
  }

  public class BeamMultiContourNotch : ContourNotchFeature
  {
    private readonly Beam _beam;
    private readonly Matrix3d _cs;
    private readonly Polyline3d _contour;

    /// <summary>A notch of the given contour (world coordinates) in the plane of normal and reference vector.</summary>
    public BeamMultiContourNotch(Beam beam, Beam.eEnd end, Polyline3d contour, Vector3d normal, Vector3d refVector)
    {
      _beam = beam;
      contour.GetVertexAt(0, out var origin);
      _cs = new Matrix3d().SetCoordSystem(origin, refVector.GetNormal(), normal.CrossProduct(refVector).Normalize(), normal.GetNormal());
      _contour = ToLocal(contour, _cs);
    }

    /// <summary>A circular notch of the radius around the centre.</summary>
    public BeamMultiContourNotch(Beam beam, Beam.eEnd end, Point3d center, Vector3d normal, Vector3d refVector, double radius)
    {
      _beam = beam;
      _cs = new Matrix3d().SetCoordSystem(center, refVector.GetNormal(), normal.CrossProduct(refVector).Normalize(), normal.GetNormal());
      _contour = new Polyline3d(new[] { new Point3d(radius, 0, 0) }, new[] { new VertexInfo(radius, new Point3d(), Vector3d.kZAxis) }, true, true);
    }

    protected override Matrix3d ContourCS => _cs;
    protected override Polyline3d LocalContour => _contour;
    protected override double CutDepth => 2 * Math.Max(_beam.GetProfType().Height, _beam.GetProfType().Width);
  }

  /// <summary>A notch of a closed contour given in the plate's plane (world coordinates).</summary>
  public class PlateContourNotch : ContourNotchFeature
  {
    private readonly Polyline3d _contour;
    public PlateContourNotch(Polyline3d contour, int contourIndex, bool isRelative) { _contour = contour; }
    private Plate Plate => Owner as Plate;
    protected override Matrix3d ContourCS => Plate.CS;
    protected override Polyline3d LocalContour => ToLocal(_contour, Plate.CS);
    protected override double CutDepth => 4 * Plate.Thickness;
  }

  /// <summary>Rounds (circular) or chamfers (tapered) one corner of a plate's outer contour: the cut
  /// is the region between the corner and the fillet.</summary>
  public class PlateFeatVertFillet : ContourNotchFeature
  {
    private readonly int _vertex;
    private readonly double _length;
    private readonly FilerObject.eFilletTypes _type;
    public PlateFeatVertFillet(int contourIndex, int vertexIndex, double length, FilerObject.eFilletTypes type) { _vertex = vertexIndex; _length = length; _type = type; }
    private Plate Plate => Owner as Plate;
    protected override Matrix3d ContourCS => Plate.CS;
    protected override double CutDepth => 4 * Plate.Thickness;

    protected override Polyline3d LocalContour
    {
      get
      {
        var pts = Plate.GetOuterContour(Plate.CS).Vertices;
        int n = pts.Length;
        if (n > 1 && pts[0].DistanceTo(pts[n - 1]) < 1e-9) n--;
        Point3d c = pts[_vertex % n], prev = pts[(_vertex + n - 1) % n], next = pts[(_vertex + 1) % n];
        Vector3d u1 = (prev - c).Normalize(), u2 = (next - c).Normalize();
        Point3d a = c + u1 * _length, b = c + u2 * _length;
        if (_type == FilerObject.eFilletTypes.kTapered)
          return new Polyline3d(new[] { c, b, a }, null, true, false);
        // the arc from b back to a, tangent to both edges (centre inside the corner)
        Vector3d bis = (u1 + u2).Normalize();
        double half = Math.Acos(Math.Max(-1, Math.Min(1, u1.DotProduct(u2)))) / 2;
        double r = _length * Math.Tan(half);
        Point3d centre = c + bis * (_length / Math.Cos(half));
        var normal = (b - c).CrossProduct(a - c).Normalize();
        return new Polyline3d(new[] { c, b, a }, new[] { new VertexInfo(), new VertexInfo(r, centre, -normal), new VertexInfo() }, true, true);
      }
    }
  }
}

namespace Autodesk.AdvanceSteel.Utils
{
  /// <summary>The drawing's default settings, by name.</summary>
  public static class DatabaseUtils
  {
    private static readonly Dictionary<string, int> _defaults = new Dictionary<string, int>();
    public static void getDwgDataDefault(string name, ref int value) { if (_defaults.TryGetValue(name, out var v)) value = v; }
    public static void setDwgDataDefault(string name, int value) => _defaults[name] = value;
  }
}
