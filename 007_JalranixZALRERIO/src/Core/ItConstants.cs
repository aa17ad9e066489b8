namespace Jalranix.ZALRERIO
{
  public static class ItConstants
  {
    /// <summary>Tolerance of length, area and volume comparisons (internal units).</summary>
    public const double Epsilon = 1e-6;

    /// <summary>Separator of list values kept in one config string.</summary>
    public const string LocalStringSeparator = ";";

    /// <summary>Feet in one meter (the host's internal length unit is the foot).</summary>
    public const double FeetPerMeter = 1.0 / 0.3048;

    /// <summary>Width of the production table a CAM export lays elements on (3.5 m, internal units).</summary>
    public const double productionTableWidth = 3.5 * FeetPerMeter;

    /// <summary>Shortest bar the reinforcement makes (0.1 m, internal units).</summary>
    public const double RebarMinLength = 0.1 * FeetPerMeter;

    /// <summary>Put before a category or family name in a list when it is loaded in the model.</summary>
    public const string LoadedCategoryOrFamilyMarker = "* ";
  }

  /// <summary>
  /// Assertions of the core: in debug builds a failed check is reported to the trace listeners.
  /// </summary>
  public static class ItDebug
  {
    public static void assert(bool condition, string message)
    {
      System.Diagnostics.Debug.Assert(condition, message);
    }
  }

  public static class CheckHelper
  {
    public static void notNull(object value)
    {
      if (value == null)
        throw new System.ArgumentNullException(nameof(value));
    }
  }

  /// <summary>
  /// Global settings of the core, used through <c>using static</c>.
  /// </summary>
  public static class ItGlobals
  {
    /// <summary>Registry key under HKCU where the add-in keeps its settings.</summary>
    public const string RegistryKey = @"Software\Jalranix\ZALRERIO";

    /// <summary>Value under RegistryKey naming the prerequisites (families) folder.</summary>
    public const string PrerequisitesPathValue = "PrerequisitesPath";

    /// <summary>Value under RegistryKey naming the add-in's language (a culture name).</summary>
    public const string LanguageValue = "Language";

    /// <summary>The document the add-in works on now; set by the command that opens a dialog.</summary>
    public static Autodesk.Revit.DB.Document ActiveDocument { get; set; }

    /// <summary>The folder of the configuration files (the user's application data).</summary>
    public static string configPath => System.IO.Path.Combine(
      System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Jalranix", "ZALRERIO");

    public const string configFileName = "ZALRERIOConfig.xml";

    /// <summary>The culture of the add-in's texts: the registry's language, else the UI culture.</summary>
    public static string getLocal()
    {
      using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegistryKey))
        return key?.GetValue(LanguageValue) as string ?? System.Globalization.CultureInfo.CurrentUICulture.Name;
    }

    /// <summary>
    /// The finest accuracy the host formats a unit with: 1/256 for fractional inch units, else 1e-6.
    /// </summary>
    public static double GetMaxAccuracy(Autodesk.Revit.DB.ForgeTypeId unitTypeId)
    {
      return unitTypeId != null && unitTypeId.TypeId.IndexOf("fractional-inches", System.StringComparison.OrdinalIgnoreCase) >= 0
        ? 1.0 / 256.0 : 1e-6;
    }

    /// <summary>The prerequisites folder kept in the registry, or null when none was set.</summary>
    public static string getPrerequisitesPathFromRegistry()
    {
      using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegistryKey))
        return key?.GetValue(PrerequisitesPathValue) as string;
    }

    /// <summary>Writes the prerequisites folder to the registry; false when that fails.</summary>
    public static bool setPrerequisitesPathToRegistry(string path)
    {
      if (string.IsNullOrEmpty(path))
        return false;
      try
      {
        using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegistryKey))
          key.SetValue(PrerequisitesPathValue, path);
        return true;
      }
      catch (System.Exception e) when (e is System.UnauthorizedAccessException || e is System.Security.SecurityException || e is System.IO.IOException)
      {
        return false;
      }
    }
  }
}
