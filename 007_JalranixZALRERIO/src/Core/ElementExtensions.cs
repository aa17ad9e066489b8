using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Geometry;
using Jalranix.ZALRERIO.RevitGeometry;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// Helpers on the host's elements and documents.
  /// </summary>
  public static class ElementExtensions
  {
    public static bool isValid(this Element element)
    {
      return element != null && element.IsValidObject;
    }

    public static bool isInvalid(this Element element)
    {
      return !element.isValid();
    }

    public static bool isInvalid(this ElementId id)
    {
      return id == null || id == ElementId.InvalidElementId;
    }

    /// <summary>A solid counts when it has a volume.</summary>
    public static bool isValid(this Solid solid)
    {
      return solid != null && solid.Volume > ItConstants.Epsilon;
    }

    public static void regenerate(this Document doc)
    {
      doc.Regenerate();
    }

    /// <summary>A new isometric 3d view of the given name (inside an open transaction).</summary>
    public static View3D create3DView(this Document doc, string name)
    {
      var view = View3D.CreateIsometric(doc, ElementId.InvalidElementId);
      view.Name = name;
      return view;
    }

    /// <summary>
    /// The product type a wall was given, kept in its "ProductType" parameter; Unknown when unset.
    /// </summary>
    public static ProductType getProductType(this Wall wall)
    {
      string text = wall?.LookupParameter("ProductType")?.AsString();
      ProductType productType;
      return Enum.TryParse(text, out productType) ? productType : ProductType.Unknown;
    }

    /// <summary>The assembly the element is a member of, or null.</summary>
    public static AssemblyInstance getAssembly(this Element element)
    {
      if (element.isInvalid() || element.AssemblyInstanceId.isInvalid())
        return null;
      return element.Document.GetElement(element.AssemblyInstanceId) as AssemblyInstance;
    }

    /// <summary>The assembly's coordinate system (local to world).</summary>
    public static ItGeMatrix3d ecs(this AssemblyInstance assembly)
    {
      return assembly.GetTransform().asMatrix();
    }

    /// <summary>
    /// The extents of the instance in its own coordinate system: its box taken back through the
    /// inverse of its transform.
    /// </summary>
    public static void getLocalExtents(this FamilyInstance instance, out double minX, out double maxX,
      out double minY, out double maxY, out double minZ, out double maxZ)
    {
      minX = maxX = minY = maxY = minZ = maxZ = 0;
      BoundingBoxXYZ box = instance?.get_BoundingBox(null);
      if (box == null)
        return;
      Transform toLocal = instance.GetTransform().Inverse;
      var corners = new[] { box.Min.X, box.Max.X }.SelectMany(x => new[] { box.Min.Y, box.Max.Y }
        .SelectMany(y => new[] { box.Min.Z, box.Max.Z }.Select(z => toLocal.OfPoint(new XYZ(x, y, z))))).ToList();
      minX = corners.Min(p => p.X); maxX = corners.Max(p => p.X);
      minY = corners.Min(p => p.Y); maxY = corners.Max(p => p.Y);
      minZ = corners.Min(p => p.Z); maxZ = corners.Max(p => p.Z);
    }

    /// <summary>
    /// The box of the curves in host coordinates (matWorldToHost takes host to world); each curve
    /// counts with its ends and points along it. An empty block at the origin when the matrix
    /// cannot be inverted.
    /// </summary>
    public static ItGeBoundBlock3d getLocalExtents(this IEnumerable<Curve> curves, ItGeMatrix3d matWorldToHost)
    {
      const int samples = 16;
      ItGeMatrix3d toHost = matWorldToHost?.inverse();
      if (toHost == null)
        return new ItGeBoundBlock3d(ItGePoint3d.kOrigin, ItGePoint3d.kOrigin);
      ItGeBoundBlock3d block = null;
      foreach (Curve curve in curves)
        for (int i = 0; i <= samples; i++)
        {
          var p = toHost * curve.Evaluate((double)i / samples, true).asPoint();
          if (block == null)
            block = new ItGeBoundBlock3d(p, p);
          else
            block.extend(p);
        }
      return block ?? new ItGeBoundBlock3d(ItGePoint3d.kOrigin, ItGePoint3d.kOrigin);
    }

    /// <summary>
    /// The material's minimum yield stress, from its "Minimum Yield Stress" parameter; defValue when
    /// the material or the value is missing.
    /// </summary>
    public static double GetMinimumYieldStress(this Material material, double defValue)
    {
      Parameter p = material?.LookupParameter("Minimum Yield Stress");
      return p != null && p.HasValue ? p.AsDouble() : defValue;
    }
  }

  public static class CategoryExtensions
  {
    public static Category getCategory(BuiltInCategory builtInCategory, Document doc)
    {
      return Category.GetCategory(doc, builtInCategory);
    }
  }
}
