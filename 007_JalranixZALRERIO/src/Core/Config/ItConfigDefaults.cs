/*
 * Builds the built-in reinforcement types and welded-mesh rules that new configuration entries
 * start from. Each nested static class holds the factories for one product or one kind of
 * reinforcement. Area types come from ReinforcementFactory for the given product. The other types
 * are created here and passed through named, which gives them their name and document. Lengths are
 * given in metres or millimetres and converted to feet.
 */
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Reinforcement;

namespace Jalranix.ZALRERIO.Config
{
  /// <summary>The built-in reinforcement types a new type of the configuration starts from.</summary>
  public partial class ItConfig
  {
    /// <summary>
    /// Sets the name and binds the document on the instance it receives, then returns that same
    /// instance so the factories can build the type in one expression.
    /// </summary>
    static T named<T>(T type, string name, Document doc) where T : ItReinfType
    {
      type.nameReinfType = name;
      type.setDocument(doc);
      return type;
    }

    /// <summary>
    /// The name and document are passed on to ReinforcementFactory, which picks the area type for
    /// the product.
    /// </summary>
    static ItReinfTypeArea area(ProductType productType, string name, Document doc)
    {
      return ReinforcementFactory.getDefaultReinfType(productType, doc, name);
    }

    public static class SolidWallReinforcement
    {
      public static ItReinfTypeArea AreaReinfType1(string name, Document doc) => area(ProductType.SDW, name, doc);
    }

    public static class SandwichWallReinforcement
    {
      public static ItReinfTypeArea AreaReinfType1(string name, Document doc) => area(ProductType.SWW, name, doc);
    }

    public static class DoubleWallReinforcement
    {
      public static ItReinfTypeArea AreaReinfType1(string name, Document doc) => area(ProductType.DBW, name, doc);

      /// <summary>One layer of welded mesh.</summary>
      public static ItReinfTypeArea FabricReinfType(string name, Document doc)
      {
        // The single fabric layer is added to whatever layers a new ItReinfTypeAreaWall starts
        // with.
        var type = named(new ItReinfTypeAreaWall(), name, doc);
        type.layers.Add(ReinforcementFactory.getWallLayerInstance(ReinfTypeTruss.Fabric, doc));
        return type;
      }
    }

    public static class SolidSlabReinforcement
    {
      public static ItReinfTypeArea AreaReinfType1(string name, Document doc) => area(ProductType.SDS, name, doc);
    }

    public static class GirderSlabReinforcement
    {
      public static ItReinfTypeArea AreaReinfType1(string name, Document doc) => area(ProductType.GDS, name, doc);
    }

    /// <summary>
    /// Edge types are slip-in bars with one layer.
    /// </summary>
    public static class EdgeReinforcement
    {
      /// <summary>Slip-in bars in one layer.</summary>
      public static ItReinfTypeWallEdge SlipIn(string name, Document doc) =>
        named(new ItReinfTypeWallEdge { edgeWallReinfType = ReinfTypeWallEdge.SlipIn, numberLayers = 1 }, name, doc);
    }

    public static class DoorReinforcement
    {
      public static ItReinfTypeDoor Type1(string name, Document doc) => named(new ItReinfTypeDoor(), name, doc);
    }

    public static class OpeningReinforcement
    {
      public static ItReinfTypeWindowOpening Type1(string name, Document doc) => named(new ItReinfTypeWindowOpening(), name, doc);
    }

    public static class LintelReinforcement
    {
      /// <summary>Two bars top and bottom reaching 0.5 m past the opening, stirrups every 0.2 m.</summary>
      public static ItReinfTypeLintel AreaReinfType2(string name, Document doc)
      {
        var lintel = named(new ItReinfTypeLintel(), name, doc);
        // The chained assignment gives both the top and the bottom rebar areas two bars.
        lintel.rebarAreaTop.number = lintel.rebarAreaBottom.number = 2;
        // Multiplying metres by ItConstants.FeetPerMeter gives the length in feet, the unit these
        // values are stored in; the same conversion is used for the 0.2 m stirrup spacing.
        lintel.rebarAreaTop.excess = lintel.rebarAreaBottom.excess = 0.5 * ItConstants.FeetPerMeter;
        lintel.rebarRectStirrups.distanceStirrups = 0.2 * ItConstants.FeetPerMeter;
        return lintel;
      }

      public static ItReinfTypeLintelGirder GirderReinfType1(string name, Document doc) => named(new ItReinfTypeLintelGirder(), name, doc);
    }
  }

  /// <summary>The built-in welded-mesh rules (the constraints' own defaults, 6 to 12 mm wires).</summary>
  public static class ItConfigCFSDefaults
  {
    public static CFSConstraints GetCFSType1()
    {
      // Only the name and the diameters are set; every other rule keeps the constraints' own
      // default.
      var rules = new CFSConstraints { Name = "CFS Type 1" };
      foreach (var mm in new[] { 6.0, 8.0, 10.0, 12.0 })
        rules.Diameters.Add(mm / 304.8);
      return rules;
    }
  }
}
