// Stand-in for the steel-modelling host's numbering (equal-part detection): single parts get
// position numbers, equal parts the same one; each group of parts joined by bolts, welds or
// connectors gets one main part.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Utils;

namespace Autodesk.AdvanceSteel.Modelling
{
  internal static class Numbering
  {
    /// <summary>The host command: C0_EPDMode 1 numbers single parts, any other mode main parts.</summary>
    public static void DetectEqualParts()
    {
      int mode = 0;
      DatabaseUtils.getDwgDataDefault("C0_EPDMode", ref mode);
      var parts = DatabaseManager.Objects.OfType<MainAlias>().ToList();
      if (mode == 1) NumberSingleParts(parts);
      else NumberMainParts(parts);
    }

    /// <summary>Parts of the same class, section or thickness, length and material are equal.</summary>
    private static string Signature(MainAlias part)
    {
      string size = part is Beam b ? b.ProfName + "/" + b.SysLength.ToString("F3", CultureInfo.InvariantCulture)
                  : part is PlateBase p ? p.Thickness.ToString("F3", CultureInfo.InvariantCulture) + "/" + string.Join(";", p.GetOuterContour(p.CS).Vertices.Select(v => $"{v.x:F3},{v.y:F3}"))
                  : part.GetObjectId().ToString();
      return part.GetType().Name + "|" + size + "|" + part.Material;
    }

    private static void NumberSingleParts(List<MainAlias> parts)
    {
      var numbers = parts.Where(p => p.SinglePartNumber != "").GroupBy(Signature).ToDictionary(g => g.Key, g => g.First().SinglePartNumber);
      int next = 1000;
      foreach (var part in parts.Where(p => p.SinglePartNumber == ""))
      {
        string sig = Signature(part);
        if (!numbers.TryGetValue(sig, out var number))
          numbers[sig] = number = (next++).ToString(CultureInfo.InvariantCulture);
        part.SinglePartNumber = number;
      }
    }

    private static void NumberMainParts(List<MainAlias> parts)
    {
      var done = new HashSet<MainAlias>();
      int next = 1;
      foreach (var part in parts)
      {
        if (done.Contains(part)) continue;
        part.GetConnectedObjects(out var ids, AtomicElement.eAssemblyLocation.kCenterBetweenConnected);
        var group = ids.Select(DatabaseManager.Open).OfType<MainAlias>().ToList();
        done.UnionWith(group);
        var main = group.FirstOrDefault(p => p.IsMainPart)
                ?? group.OfType<Beam>().OrderByDescending(b => b.SysLength).Cast<MainAlias>().FirstOrDefault()
                ?? group.First();
        main.IsMainPart = true;
        if (main.MainPartNumber == "") main.MainPartNumber = (next++).ToString(CultureInfo.InvariantCulture);
      }
    }
  }
}
