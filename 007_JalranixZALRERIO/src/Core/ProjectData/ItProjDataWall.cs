using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Jalranix.ZALRERIO.Reinforcement;

namespace Jalranix.ZALRERIO.ProjectData
{
  /// <summary>
  /// Project data of a wall product: the opening reinforcement types by wall thickness and the
  /// lintels by opening width.
  /// </summary>
  [DataContract]
  public abstract class ItProjDataWall : ItProjDataProductType
  {
    [DataMember] public List<ItReinfTypeDoor> doorReinfTypes { get; set; } = new List<ItReinfTypeDoor>();
    [DataMember] public List<ItReinfTypeWindowOpening> windowReinfTypes { get; set; } = new List<ItReinfTypeWindowOpening>();
    [DataMember] public List<ItReinfTypeLintel> lintelTypes { get; set; } = new List<ItReinfTypeLintel>();

    // The splitting limits of the product's walls (lengths in internal units, weight in kg).
    [DataMember] public double minWallLength { get; set; }
    [DataMember] public double maxWallLength { get; set; }
    [DataMember] public double minWallHeight { get; set; }
    [DataMember] public double maxWallHeight { get; set; }
    [DataMember] public double maxWeight { get; set; }
    [DataMember] public double gapAtHeight { get; set; }
    [DataMember] public double gapAtWide { get; set; }

    /// <summary>The door reinforcement for a wall of this width; false and null when none applies.</summary>
    public bool getDoorReinfType(double wallWidth, out ItReinfTypeDoor reinfType)
    {
      reinfType = doorReinfTypes?.FirstOrDefault(t => t.appliesTo(wallWidth));
      return reinfType != null;
    }

    public bool getWindowOpeningReinfType(double wallWidth, out ItReinfTypeWindowOpening reinfType)
    {
      reinfType = windowReinfTypes?.FirstOrDefault(t => t.appliesTo(wallWidth));
      return reinfType != null;
    }

    /// <summary>Sets the opening's lintel to the first one made for its width (null when none fits).</summary>
    public void getLintelReinfType(double openingWidth, ItOpeningBase opening)
    {
      opening.lintel = lintelTypes?.FirstOrDefault(l => openingWidth >= l.minWidth - ItConstants.Epsilon && openingWidth < l.maxWidth);
    }
  }

  [DataContract]
  public class ItProjDataWallSD : ItProjDataWall
  {
    public ItProjDataWallSD() { productType = ProductType.SDW; }
  }

  [DataContract]
  public class ItProjDataWallSW : ItProjDataWall
  {
    public ItProjDataWallSW() { productType = ProductType.SWW; }
  }

  [DataContract]
  public class ItProjDataWallDB : ItProjDataWall
  {
    public ItProjDataWallDB() { productType = ProductType.DBW; }
  }
}
