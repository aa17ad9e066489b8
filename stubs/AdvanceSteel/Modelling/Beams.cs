// Stand-in for the steel-modelling host's beams: a profile swept along a system line.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.Profiles;

namespace Autodesk.AdvanceSteel.Modelling
{
  public abstract class Beam : MainAlias
  {
    public enum eEnd { kUnknown, kEnd1_Beam, kEnd2_Beam }
    private readonly ProfileType _profile;

    protected Beam(string profName, Point3d start, Point3d end, Vector3d vRef)
      : this(ProfileType.Find(profName) ?? throw new ArgumentException("Unknown profile: " + profName), profName, start, end, vRef) { }

    protected Beam(ProfileType profile, string profName, Point3d start, Point3d end, Vector3d vRef)
    {
      _profile = profile;
      ProfName = profName;
      StartPoint = start; EndPoint = end; RefVector = vRef;
      Role = "Beam";
    }

    public string ProfName { get; }
    public string ProfSectionType => _profile.SectionType;
    public string ProfSectionName => _profile.SectionName;
    public Point3d StartPoint { get; set; }
    public Point3d EndPoint { get; set; }
    public Vector3d RefVector { get; set; }
    public Vector2d Offsets { get; set; } = new Vector2d();
    /// <summary>Rotation of the section about the beam axis, in degrees.</summary>
    public double XRotation { get; private set; }
    public bool CrossSectionMirrored { get; private set; }
    /// <summary>Extra length beyond the system line at the start and end.</summary>
    public double StartGap { get; set; }
    public double EndGap { get; set; }

    public ProfileType GetProfType() => _profile;
    public void SetXRotation(double degrees) => XRotation = degrees;
    public void SetCrossSectionMirrored(bool mirrored) => CrossSectionMirrored = mirrored;

    public virtual double SysLength => StartPoint.DistanceTo(EndPoint);
    public double GetLength() => SysLength;

    public void GetBodyLengthDeltas(ref double startDelta, ref double endDelta)
    {
      startDelta = StartGap; endDelta = EndGap;
    }

    /// <summary>The section's system at the start: Z points from the end back to the start (the body
    /// is swept along -Z), Y is the reference vector made perpendicular, then rotation, mirror and offsets.</summary>
    public Matrix3d GetMatProfToWCS()
    {
      var z = (StartPoint - EndPoint).Normalize();
      var y = (RefVector - z * RefVector.DotProduct(z)).Normalize();
      if (y.IsZeroLength()) y = z.GetPerpVector();
      var x = y.CrossProduct(z);
      var mat = new Matrix3d().SetCoordSystem(StartPoint, x, y, z);
      mat = mat * Matrix3d.GetRotation(XRotation * GeometryUtils.PIDIV180, Vector3d.kZAxis);
      mat = mat * Matrix3d.GetTranslation(new Vector3d(Offsets.x, Offsets.y, 0));
      if (CrossSectionMirrored)
      {
        mat.GetCoordSystem(out var o, out var vx, out var vy, out var vz);
        mat = new Matrix3d().SetCoordSystem(o, -vx, vy, vz);
      }
      return mat;
    }

    public Matrix3d SysCSStart => GetMatProfToWCS();

    protected override IEnumerable<ModelerBody> GetBodies()
    {
      var mat = GetMatProfToWCS();
      var outline = _profile.GetOuterPolygon().TransformedBy(mat).Vertices;
      var axis = (EndPoint - StartPoint).Normalize();
      var start = outline.Select(p => p - axis * StartGap).ToList();
      yield return ModelerBody.CreatePrism(start, axis * (SysLength + StartGap + EndGap));
    }

    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kBeamBaseEntity);
  }

  public class StraightBeam : Beam
  {
    public StraightBeam(string profName, Point3d start, Point3d end, Vector3d vRef) : base(profName, start, end, vRef) { }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kBeamStraight);
  }

  public class ConcreteBeam : Beam
  {
    public ConcreteBeam(string profName, Point3d start, Point3d end, Vector3d vRef) : base(profName, start, end, vRef)
    {
      Material = "Concrete";
    }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kConcreteBeam);
  }

  /// <summary>A beam along a circular arc.</summary>
  public abstract class BentBeamBase : Beam
  {
    protected BentBeamBase(string profName, Vector3d vRef, Point3d start, Point3d onArc, Point3d end) : base(profName, start, end, vRef)
    {
      Arc = new CircArc3d(start, onArc, end);
    }

    public CircArc3d Arc { get; }
    public override double SysLength => Arc.Radius * Arc.IncludedAngle;

    /// <summary>The arc's plane: origin at the centre, X to the start point, Z along the arc normal.</summary>
    public Matrix3d DefinitionPlane
    {
      get
      {
        var x = (StartPoint - Arc.Center).Normalize();
        return new Matrix3d().SetCoordSystem(Arc.Center, x, Arc.Normal.CrossProduct(x), Arc.Normal);
      }
    }

    public void Get3dSystemlineArc(ref CircArc3d arc, bool inWCS) => arc = Arc;

    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kBeamBent);
  }

  public class ConcreteBentBeam : BentBeamBase
  {
    public ConcreteBentBeam(string profName, Vector3d vRef, Point3d start, Point3d onArc, Point3d end) : base(profName, vRef, start, onArc, end) { Material = "Concrete"; }
  }

  /// <summary>A beam whose section is a flat outline (an unfolded cold-rolled section), turned about its axis.</summary>
  public class UnfoldedStraightBeam : Beam
  {
    public UnfoldedStraightBeam(Polyline3d flatOutline, Point3d start, Point3d end, Vector3d vRef, double rotationDegrees)
      : base(ProfileType.FromOutline("Unfolded", flatOutline), "Unfolded", start, end, vRef)
    {
      SetXRotation(rotationDegrees);
    }
  }

  public class BentBeam : BentBeamBase
  {
    public BentBeam(string profName, Vector3d vRef, Point3d start, Point3d onArc, Point3d end) : base(profName, vRef, start, onArc, end) { }
  }

  /// <summary>A beam made of several beams welded to one section.</summary>
  public class CompoundBeam : Beam
  {
    private readonly List<MainAlias> _parts = new List<MainAlias>();
    public CompoundBeam(string profName, Point3d start, Point3d end, Vector3d vRef) : base(profName, start, end, vRef) { }
    public void AddCompoundElement(MainAlias part) => _parts.Add(part);
    public void getCompoundElements(ref MainAlias[] parts) => parts = _parts.ToArray();
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kBeamCompound);
  }

  /// <summary>A beam along a polyline of straight segments; its body is one prism per segment.</summary>
  public class PolyBeam : Beam
  {
    private readonly Point3d[] _points;
    public PolyBeam(string profName, Point3d[] points, Vector3d vRef) : base(profName, points[0], points[1], vRef) { _points = points; }
    public override double SysLength => Enumerable.Range(1, _points.Length - 1).Sum(i => _points[i - 1].DistanceTo(_points[i]));
    protected override IEnumerable<ModelerBody> GetBodies()
    {
      for (int i = 1; i < _points.Length; i++)
      {
        var seg = new StraightBeam(ProfName, _points[i - 1], _points[i], RefVector);
        seg.GetModelerBodyList(BodyContext.eBodyContext.kDetailed, out var bodies);
        foreach (var b in bodies) yield return b;
      }
    }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kBeamPolyEntity);
  }

  /// <summary>Cuts a beam end with a plane (the plane's normal points into the removed part).</summary>
  public class BeamShortening : FeatureObject
  {
    public Point3d PlanePoint { get; private set; }
    public Vector3d PlaneNormal { get; private set; }
    public Beam.eEnd End { get; private set; }

    public void Set(Point3d point, Vector3d normal, Beam.eEnd end)
    {
      PlanePoint = point; PlaneNormal = normal; End = end;
      if (Handle != 0) WriteToDb();
    }

    public override IBodyRecipe Recipe => PlaneNormal == null ? null : new BodyRecipe
    {
      Type = eRecipeType.eGenericGK,
      Mat2WCS = new Matrix3d().SetCoordSystem(PlanePoint, PlaneNormal.GetPerpVector(), PlaneNormal.CrossProduct(PlaneNormal.GetPerpVector()), PlaneNormal)
    };
  }

  public class PlateFeatShortening : FeatureObject
  {
    public override IBodyRecipe Recipe => null;
  }
}
