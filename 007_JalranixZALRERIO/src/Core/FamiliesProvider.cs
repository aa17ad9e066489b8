using System;
using System.IO;
using System.Linq;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// The groups of families in the prerequisites folder; each but None is a subfolder of that name.
  /// </summary>
  public enum FamilyGroup
  {
    None = 0,
    All,
    Annotations,
    DetailComponents,
    FamGrpLintel,
    FamGrpProduction,
    FilledRegionTypes,
    Framing,
    GDS,
    GIRDER,
    Generic,
    HollowStiffener,
    LifterBracing,
    LiftingDevice,
    Models,
    ProductTemplate,
    ProfileStiffener,
  }

  /// <summary>
  /// Where the add-in's families are: the prerequisites folder set in the registry (or the
  /// "Families" folder beside the add-in when none is set), with a subfolder per family group.
  /// </summary>
  public static class FamiliesProvider
  {
    public const string RevitFamilyExtension = ".rfa";

    public static string GetFamiliesPath(FamilyGroup group)
    {
      string root = ItGlobals.getPrerequisitesPathFromRegistry()
        ?? Path.Combine(Path.GetDirectoryName(typeof(FamiliesProvider).Assembly.Location) ?? string.Empty, "Families");
      return group == FamilyGroup.None || group == FamilyGroup.All ? root : Path.Combine(root, group.ToString());
    }

    /// <summary>A content folder is one that exists and holds family files (in it or below).</summary>
    public static bool ValidateContentFolder(string path)
    {
      return !string.IsNullOrEmpty(path) && Directory.Exists(path)
        && Directory.EnumerateFiles(path, "*" + RevitFamilyExtension, SearchOption.AllDirectories).Any();
    }
  }
}
