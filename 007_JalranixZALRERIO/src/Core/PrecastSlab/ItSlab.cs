using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.PrecastSlab
{
  /// <summary>A floor made a precast slab: the kind of slab is its product.</summary>
  [DataContract]
  public abstract class ItSlab : ItBasePart
  {
  }
}
namespace Jalranix.ZALRERIO.PrecastSlab.SolidSlab
{
  [DataContract]
  public class ItSlabSD : ItSlab
  {
    public ItSlabSD() { productType = ProductType.SDS; shellType = ShellType.Core; }
  }
}
namespace Jalranix.ZALRERIO.PrecastSlab.GirderSlab
{
  [DataContract]
  public class ItSlabGD : ItSlab
  {
    public ItSlabGD() { productType = ProductType.GDS; shellType = ShellType.Core; }
  }
}
namespace Jalranix.ZALRERIO.PrecastSlab.HollowcoreSlab
{
  using Autodesk.Revit.DB;

  /// <summary>A hollow-core slab: its thickness and the family (type) of its hollow-core planks.</summary>
  [DataContract]
  public class ItSlabHC : ItSlab
  {
    public ItSlabHC() { productType = ProductType.HCS; shellType = ShellType.Core; }

    [DataMember] public double thickness { get; set; }
    [DataMember] public string slabTypeName { get; set; } = string.Empty;
    [DataMember] public ItHCStrandsTypeString strandsTypeName { get; set; }
  }

  /// <summary>The plank family and type of a hollow-core slab, by name.</summary>
  [DataContract]
  public class ItHCStrandsTypeString : ItBase
  {
    public ItHCStrandsTypeString(string familyName, string typeName)
    {
      this.familyName = familyName;
      this.typeName = typeName;
    }

    [DataMember] public string familyName { get; set; }
    [DataMember] public string typeName { get; set; }
  }

  /// <summary>The hollow-core slab's type as kept on the floor: its thickness and plank family.</summary>
  [DataContract]
  public class ItHCType : ItBase
  {
    [IgnoreDataMember]
    public static new readonly System.Guid guid = new System.Guid("3E8F0C8B-6B52-4C7B-9B1E-5E2A0C1D7A11");

    [DataMember] public double thickness { get; set; }
    [DataMember] public string familyName { get; set; }

    /// <summary>Stores the type of the floor's hollow-core data on the floor; false when it has none.</summary>
    public static bool CreateInstance(RevitElement<Element> element)
    {
      var slab = element?.elem?.load<ItSlabHC>(ItBase.guid, true);
      if (slab == null)
        return false;
      element.elem.save(new ItHCType { thickness = slab.thickness, familyName = slab.slabTypeName }, guid);
      return true;
    }
  }

  /// <summary>The planks' family type as kept on the floor.</summary>
  [DataContract]
  public class ItHCStrandsType : ItBase
  {
    [IgnoreDataMember]
    public static new readonly System.Guid guid = new System.Guid("7C1D2E3F-4A5B-4C6D-8E9F-0A1B2C3D4E5F");

    [DataMember] public ItHCStrandsTypeString strands { get; set; }

    public static bool CreateInstance(RevitElement<Element> element)
    {
      var slab = element?.elem?.load<ItSlabHC>(ItBase.guid, true);
      if (slab?.strandsTypeName == null)
        return false;
      element.elem.save(new ItHCStrandsType { strands = slab.strandsTypeName }, guid);
      return true;
    }
  }
}
