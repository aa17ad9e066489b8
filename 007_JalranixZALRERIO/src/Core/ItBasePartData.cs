using System.Linq;
using System.Runtime.Serialization;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Reinforcement;

namespace Jalranix.ZALRERIO
{
  /// <summary>The shells a precast element is split into: a wall's shell that carries the bars, a slab's core.</summary>
  public enum ShellType
  {
    ShellwBars = 0,
    Core,
  }

  /// <summary>
  /// What the add-in keeps on a part or element of a precast product: the product, the shell the
  /// part is, and its area reinforcement type.
  /// </summary>
  [DataContract]
  public class ItBasePart : ItGenericObjectData
  {
    [DataMember] public ProductType productType { get; set; }
    [DataMember] public ShellType shellType { get; set; }
    [DataMember] public ItReinfTypeArea reinfTypeArea { get; set; }
  }

  /// <summary>The precast product data read off elements and assemblies.</summary>
  public static class ItBasePartExtensions
  {
    /// <summary>The product stored on the element; Unknown when it has none.</summary>
    public static ProductType productType(this Element element)
    {
      return element.load<ItBasePart>(ItBase.guid)?.productType ?? ProductType.Unknown;
    }

    public static ProductType productType(this RevitElement<Part> part)
    {
      return part.isNull() ? ProductType.Unknown : part.elem.productType();
    }

    /// <summary>The product of the first member that has one.</summary>
    public static ProductType productType(this AssemblyInstance assembly)
    {
      return assembly.GetMemberIds().Select(id => assembly.Document.GetElement(id).productType())
        .FirstOrDefault(p => p != ProductType.Unknown);
    }

    /// <summary>The member part stored as that shell, or null.</summary>
    public static RevitElement<Part> getPartOfShellType(this AssemblyInstance assembly, ShellType shellType)
    {
      var part = assembly.GetMemberIds().Select(id => assembly.Document.GetElement(id)).OfType<Part>()
        .FirstOrDefault(p => p.load<ItBasePart>(ItBase.guid)?.shellType == shellType);
      return part == null ? null : new RevitElement<Part>(part);
    }

    /// <summary>The part's thickness (its extent across the wall); with the wall's own, the wall type's width.</summary>
    public static double width(this RevitElement<Part> part, bool ofWall)
    {
      var wall = ofWall ? part.getWall() : null;
      return wall != null ? wall.Width : part.thickness();
    }

    /// <summary>The thickness of the assembly's wall: that of its shell with bars, else of its first part.</summary>
    public static double thickness(this AssemblyInstance assembly)
    {
      var part = assembly.getPartOfShellType(ShellType.ShellwBars)
        ?? assembly.GetMemberIds().Select(id => assembly.Document.GetElement(id)).OfType<Part>().Select(p => new RevitElement<Part>(p)).FirstOrDefault();
      return part == null ? 0.0 : part.width(true);
    }

    /// <summary>The thickness of the floor type's structural layer; 0 when it has none.</summary>
    public static double heightLoadBearingLayer(this Floor floor)
    {
      var cs = floor.FloorType?.GetCompoundStructure();
      return cs == null || cs.StructuralMaterialIndex < 0 ? 0.0 : cs.GetLayers()[cs.StructuralMaterialIndex].Width;
    }

    public static bool isWall(this ProductType productType)
    {
      return productType == ProductType.SDW || productType == ProductType.SWW || productType == ProductType.DBW;
    }
  }
}
