using System.Collections.Generic;
using System.Globalization;

namespace Jalranix.ZALRERIO.Localization
{
  /// <summary>
  /// The string tables of the add-in, by language; English is the fall-back.
  /// </summary>
  public static class Strings
  {
    static readonly Dictionary<string, Dictionary<string, string>> s_tables = new Dictionary<string, Dictionary<string, string>>
    {
      ["en"] = new Dictionary<string, string>
      {
        ["error"] = "Error",
        ["errorMessageInvalidPosNr"] = "The start position number is not a whole number.",
        ["lclPrerequisitsFolderRequirements"] = "The prerequisites folder must exist and contain the families.",
        ["errorMessageFamilyFileNotFound"] = "The family file {0} was not found.",
        ["errorMessageTransactionNotStarted"] = "No transaction is open: {0}.",
        ["messageReasonLoadFamily"] = "a family can only be loaded inside a transaction",
        ["errorMessageFamilySymbolNotFound"] = "The family file {0} has no type {1}.",
        ["cmbFloorReinforcementType"] = "<Reinforcement type>",
        ["ElemType.none"] = "-",
        ["ElemType.SDW"] = "Solid wall",
        ["ElemType.SWW"] = "Solid wall with cast part",
        ["ElemType.DBW"] = "Double wall",
        ["ElemType.SDS"] = "Solid slab",
        ["ElemType.HCS"] = "Hollow-core slab",
        ["ElemType.GDS"] = "Girder slab",
        ["lclStrUserDefinedReinf"] = "<User defined>",
        ["failureInvalidPartReinforcement"] = "The assembly has no shell that carries bars.",
        ["ReinforcementType.WallArea"] = "Area",
        ["ReinforcementType.WallEdge"] = "Edge",
        ["ReinforcementType.Door"] = "Door",
        ["ReinforcementType.Window"] = "Window",
        ["ReinforcementType.Lintel"] = "Lintel",
        ["ReinfTypeTruss.Rebar"] = "Bars",
        ["ReinfTypeTruss.Fabric"] = "Mesh",
        ["ReinfTypeTruss.Girder"] = "Lattice girders",
        ["LocationReinfLayer.OutsideLayer"] = "Outside shell",
        ["LocationReinfLayer.Centre"] = "Centre",
        ["LocationReinfLayer.InsideLayer"] = "Inside shell",
        ["ConnectionPriority.Top"] = "Top",
        ["ConnectionPriority.Floor"] = "Floor",
        ["ConnectionPriority.Wall"] = "Wall",
      },
    };

    public static bool TryGet(CultureInfo culture, string key, out string text)
    {
      Dictionary<string, string> table;
      if (s_tables.TryGetValue(culture.TwoLetterISOLanguageName, out table) && table.TryGetValue(key, out text))
        return true;
      return s_tables["en"].TryGetValue(key, out text);
    }
  }
}
