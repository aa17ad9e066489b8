using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Config;
using Jalranix.ZALRERIO.Reinforcement;

namespace Jalranix.ZALRERIO.PrecastWall
{
  /// <summary>The data of a wall's shell with bars: its area and edge reinforcement types.</summary>
  [DataContract]
  public class ItWallElement : ItBasePart
  {
    public ItWallElement() { shellType = ShellType.ShellwBars; }

    [DataMember] public ItReinfTypeWallEdge reinfTypeEdge { get; set; }

    /// <summary>
    /// Takes the product's default area and edge types for the wall's thickness (the default
    /// reinforcement types of the configuration) and reads them from the configuration.
    /// </summary>
    public void setReinforcementTypes(Document doc, double wallWidth)
    {
      var defaults = new ItDefReinfTypesWall();
      defaults.readFromConfig(ItConfig.getNode(doc, ItConfig.getBasePathDefReinfTypes(productType)));
      reinfTypeArea = find<ItReinfTypeAreaWall>(doc, ReinforcementType.WallArea, defaults, wallWidth);
      reinfTypeEdge = find<ItReinfTypeWallEdge>(doc, ReinforcementType.WallEdge, defaults, wallWidth);
    }

    T find<T>(Document doc, ReinforcementType kind, ItDefReinfTypesWall defaults, double wallWidth) where T : ItReinfType, new()
    {
      var name = defaults.get(kind).FirstOrDefault(d => wallWidth >= d._from - ItConstants.Epsilon && wallWidth < d.to)?.reinfType;
      var node = ItConfig.getNode(doc, ItConfig.getPathReinfTypes(kind, productType))?
        .getNamedChildren(ItReinfType.NodeName).FirstOrDefault(n => n["Name"]?.value == name);
      if (node == null)
        return null;
      var type = new T { doc = doc };
      type.readFromConfig(node, kind);
      return type;
    }
  }
}
namespace Jalranix.ZALRERIO.PrecastWall.DowelsAndTubes
{
  /// <summary>How dowels and tubes are laid out along a wall joint.</summary>
  public enum ZalrerioLayoutRule
  {
    Undefined = 0,
    FixedNumber,
    MaxDistance,
  }

  /// <summary>The families placed at the top and at the bottom of walls of one width.</summary>
  public class ItDowelsAndTubesSetting
  {
    public string topFamily { get; set; }
    public string topFamilyType { get; set; }
    public string bottomFamily { get; set; }
    public string bottomFamilyType { get; set; }
  }

  /// <summary>The choices of the dowels-and-tubes dialog: where parts go, the layout rule, and the families by wall width.</summary>
  public class ItDowelsAndTubesSettings
  {
    public bool createTopParts { get; set; }
    public bool createBottomParts { get; set; }
    public ZalrerioLayoutRule rule { get; set; }
    public double edgeDistance { get; set; }
    public double ruleMaxDistance { get; set; }
    public int ruleNumber { get; set; }
    public Dictionary<double, ItDowelsAndTubesSetting> settings { get; } = new Dictionary<double, ItDowelsAndTubesSetting>();
  }
}
