using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.FileIO;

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
  /// A folder is given with its trailing separator, so that a file name can be put after it.
  /// </summary>
  public static class FamiliesProvider
  {
    public const string RevitFamilyExtension = ".rfa";

    public static string GetFamiliesPath(FamilyGroup group = FamilyGroup.None)
    {
      string root = ItGlobals.getPrerequisitesPathFromRegistry()
        ?? Path.Combine(Path.GetDirectoryName(typeof(FamiliesProvider).Assembly.Location) ?? string.Empty, "Families");
      string folder = group == FamilyGroup.None || group == FamilyGroup.All ? root : Path.Combine(root, group.ToString());
      return folder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// The families of a group (file names without extension, sorted, localised when asked);
    /// folder is the group's folder. The product names the kind of element the families are for.
    /// </summary>
    public static List<string> GetFamilyNames(ProductType productType, FamilyGroup group, out string folder, bool doLocalize)
    {
      folder = GetFamiliesPath(group);
      if (!Directory.Exists(folder))
        return new List<string>();
      return Directory.EnumerateFiles(folder, "*" + RevitFamilyExtension)
        .Select(Path.GetFileNameWithoutExtension)
        .Select(n => doLocalize ? JalranixLocalisation.Localisation.Localise(n) : n)
        .OrderBy(n => n, StringComparer.CurrentCultureIgnoreCase).ToList();
    }

    /// <summary>
    /// The types of a family: those loaded in the model, else those of its file (read by loading it
    /// in a transaction that is rolled back). None when the family is neither loaded nor in the list.
    /// </summary>
    public static List<string> GetFamilyTypes(Document doc, List<RevitFamily> families, string familyName, FamilyGroup group,
      out FamilyHostingBehavior hostingBehavior, out string path)
    {
      hostingBehavior = FamilyHostingBehavior.None;
      var family = families?.FirstOrDefault(f => string.Equals(f.Name, familyName, StringComparison.OrdinalIgnoreCase));
      path = family?.Path ?? Path.Combine(GetFamiliesPath(group), familyName + RevitFamilyExtension);
      var loaded = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
        .Where(s => s.FamilyName == familyName).Select(s => s.Name).ToList();
      if (loaded.Count > 0)
        return loaded;
      return File.Exists(path) ? RevitFamilies.ReadTypes(doc, path) : new List<string>();
    }

    /// <summary>The types of a family file of the families folder that is not loaded (in the active document).</summary>
    public static List<string> GetTypesFromSpecificFamily(string familyName)
    {
      var file = Directory.Exists(GetFamiliesPath())
        ? Directory.EnumerateFiles(GetFamiliesPath(), familyName + RevitFamilyExtension, SearchOption.AllDirectories).FirstOrDefault()
        : null;
      return file == null || ItGlobals.ActiveDocument == null ? new List<string>() : RevitFamilies.ReadTypes(ItGlobals.ActiveDocument, file);
    }

    /// <summary>A file dialog for family files, opening in the folder.</summary>
    public static System.Windows.Forms.OpenFileDialog GetFamilyFileOpenDialog(string folder, bool checkFileExists)
    {
      return new System.Windows.Forms.OpenFileDialog
      {
        InitialDirectory = folder,
        Filter = "*" + RevitFamilyExtension + "|*" + RevitFamilyExtension,
        CheckFileExists = checkFileExists,
        Multiselect = false,
      };
    }

    /// <summary>A family file name: an existing file with the family extension.</summary>
    public static bool CheckFamilyFileName(string fileName)
    {
      return !string.IsNullOrEmpty(fileName) && File.Exists(fileName)
        && string.Equals(Path.GetExtension(fileName), RevitFamilyExtension, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>A content folder is one that exists and holds family files (in it or below).</summary>
    public static bool ValidateContentFolder(string path)
    {
      return !string.IsNullOrEmpty(path) && Directory.Exists(path)
        && Directory.EnumerateFiles(path, "*" + RevitFamilyExtension, SearchOption.AllDirectories).Any();
    }
  }
}
