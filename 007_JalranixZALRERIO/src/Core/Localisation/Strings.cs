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
