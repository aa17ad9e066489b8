using System;
using System.Linq;
using Microsoft.Win32;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// The switches of features still in the making, kept in the registry (values of the subkey
  /// "DbgModes" of the add-in's key, 1 on, 0 off); a switch not set there has its default.
  /// </summary>
  public sealed class DbgModesContainer
  {
    public const string SubKey = "DbgModes";

    static readonly DbgModesContainer s_instance = new DbgModesContainer();

    DbgModesContainer() { }

    public static DbgModesContainer Instance() => s_instance;

    static bool flag(string name, bool fallback)
    {
      using (var key = Registry.CurrentUser.OpenSubKey(ItGlobals.RegistryKey + "\\" + SubKey))
      {
        var v = key?.GetValue(name);
        return v == null ? fallback : Convert.ToInt32(v) != 0;
      }
    }

    public bool UniquePositioning => flag(nameof(UniquePositioning), true);
    public bool AssemblyNumbering => flag(nameof(AssemblyNumbering), true);
    public bool CmdOpeningReinforcement => flag(nameof(CmdOpeningReinforcement), true);
    public bool ConfigUpdateAlways => flag(nameof(ConfigUpdateAlways), false);
    public bool CamExportShowElementPropertiesTab => flag(nameof(CamExportShowElementPropertiesTab), true);

    /// <summary>Whether a product is offered; each is unless switched off as "Product&lt;name&gt;".</summary>
    public static bool ValidElement(ProductType productType) => flag("Product" + productType, true);
  }

  /// <summary>The add-in's registry key under HKCU.</summary>
  public static class ItRegistry
  {
    /// <summary>The key (made when missing), open for writing when asked.</summary>
    public static RegistryKey getJalranixHKCUKey(bool writable)
    {
      return Registry.CurrentUser.CreateSubKey(ItGlobals.RegistryKey, writable);
    }
  }

  /// <summary>Lets controls run host-dependent code only where the host's API is loaded (not in a form designer).</summary>
  public static class VSDesignerHelper
  {
    /// <summary>Calls the method when an assembly of that name is loaded; false when it is not.</summary>
    public static bool TryCallAssemblyDependendMethod(Action method, string assemblyName)
    {
      bool loaded = AppDomain.CurrentDomain.GetAssemblies()
        .Any(a => string.Equals(a.GetName().Name, assemblyName, StringComparison.OrdinalIgnoreCase));
      if (loaded)
        method();
      return loaded;
    }
  }
}
