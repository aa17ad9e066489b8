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
