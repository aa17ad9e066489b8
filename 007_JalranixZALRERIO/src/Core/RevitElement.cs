using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Geometry;
using Jalranix.ZALRERIO.RevitGeometry;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// Wraps a host element of type T; an element converts to its wrapper and back.
  /// </summary>
  public class RevitElement<T> where T : Element
  {
    public RevitElement(T elem)
    {
      this.elem = elem;
    }

    public T elem { get; }

    public Document Document => elem?.Document;

    public static implicit operator RevitElement<T>(T elem)
    {
      return new RevitElement<T>(elem);
    }

    public static implicit operator T(RevitElement<T> element)
    {
      return element?.elem;
    }
  }

  /// <summary>
  /// What the core reads off a part: the wall it was made from, its solid, and its size in its own
  /// coordinate system (x along the part, y across it, z up).
  /// </summary>
  public static class RevitElementExtensions
  {
    public static bool isNull<T>(this RevitElement<T> element) where T : Element
    {
      return element == null || element.elem == null;
    }

    /// <summary>The wall the part comes from (through parts made of parts), or null.</summary>
    public static Wall getWall(this RevitElement<Part> part)
    {
      if (part.isNull())
        return null;
      Element source = part.elem;
      while (source is Part p)
      {
        var first = p.GetSourceElementIds().FirstOrDefault();
        source = first == null ? null : p.Document.GetElement(first.HostElementId);
      }
      return source as Wall;
    }

    /// <summary>
    /// The part's coordinate system: along its wall's location line when it has one, else the
    /// world axes at the minimum of its box.
    /// </summary>
    public static ItGeMatrix3d ecs(this RevitElement<Part> part)
    {
      var wall = part.getWall();
      if (wall?.Location is LocationCurve lc)
      {
        XYZ start = lc.Curve.GetEndPoint(0);
        XYZ x = (lc.Curve.GetEndPoint(1) - start).Normalize();
        XYZ z = XYZ.BasisZ;
        return new ItGeMatrix3d(start.asPoint(), x.asVector(), z.CrossProduct(x).asVector(), z.asVector());
      }
      BoundingBoxXYZ box = part.elem.get_BoundingBox(null);
      var origin = box == null ? ItGePoint3d.kOrigin : box.Min.asPoint();
      return new ItGeMatrix3d(origin, ItGeVector3d.kXAxis, ItGeVector3d.kYAxis, ItGeVector3d.kZAxis);
    }

    /// <summary>World to part coordinates.</summary>
    public static ItGeMatrix3d ecsInverse(this RevitElement<Part> part)
    {
      return part.ecs().inverse();
    }

    /// <summary>The part's first solid, moved through the matrix.</summary>
    public static Solid getSolidForStorage(this RevitElement<Part> part, ItGeMatrix3d matrix)
    {
      Solid solid = part.elem?.get_Geometry(new Options())?.OfType<Solid>().FirstOrDefault(s => s.isValid());
      if (solid == null || matrix == null)
        return solid;
      return SolidUtils.CreateTransformed(solid, matrix.asTransform());
    }

    static ItGeBoundBlock3d localBox(RevitElement<Part> part)
    {
      Solid solid = part.getSolidForStorage(part.ecsInverse());
      if (solid == null)
        return new ItGeBoundBlock3d(ItGePoint3d.kOrigin, ItGePoint3d.kOrigin);
      var points = solid.Edges.Cast<Edge>().SelectMany(e => new[] { e.AsCurve().GetEndPoint(0), e.AsCurve().GetEndPoint(1) }).ToList();
      var block = new ItGeBoundBlock3d(points[0].asPoint(), points[0].asPoint());
      foreach (var p in points)
        block.extend(p.asPoint());
      return block;
    }

    public static double PartLength(this RevitElement<Part> part)
    {
      var b = localBox(part);
      return b.maxPoint.x - b.minPoint.x;
    }

    public static double thickness(this RevitElement<Part> part)
    {
      var b = localBox(part);
      return b.maxPoint.y - b.minPoint.y;
    }

    /// <summary>The height of the part (its extent up the wall).</summary>
    public static double PartWidth(this RevitElement<Part> part)
    {
      var b = localBox(part);
      return b.maxPoint.z - b.minPoint.z;
    }

    public static double volume(this RevitElement<Part> part)
    {
      return part.getSolidForStorage(null)?.Volume ?? 0.0;
    }

    /// <summary>
    /// The ids of the openings (family instances hosted by the part's wall) that lie on the part,
    /// with the part's planar faces.
    /// </summary>
    public static IEnumerable<long> GetWallOpeningFromPlanarFaces(this RevitElement<Part> part, out List<Face> faces)
    {
      faces = new List<Face>();
      Solid solid = part.getSolidForStorage(null);
      Wall wall = part.getWall();
      if (solid == null || wall == null)
        return new List<long>();
      faces.AddRange(solid.Faces.Cast<Face>().OfType<PlanarFace>());
      BoundingBoxXYZ box = part.elem.get_BoundingBox(null);
      return new FilteredElementCollector(part.Document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
        .Where(fi => fi.Host != null && fi.Host.Id == wall.Id && fi.Location is LocationPoint lp && box != null
                     && lp.Point.X >= box.Min.X && lp.Point.X <= box.Max.X && lp.Point.Y >= box.Min.Y && lp.Point.Y <= box.Max.Y
                     && lp.Point.Z >= box.Min.Z && lp.Point.Z <= box.Max.Z)
        .Select(fi => fi.Id.Value).ToList();
    }
  }
}
