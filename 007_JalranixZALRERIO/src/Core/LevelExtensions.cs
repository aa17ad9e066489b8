using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// Levels and the position-number ranges of the project: each entry (level name, elevation,
  /// start number, locked) starts a range that ends at the next entry up.
  /// </summary>
  public static class LevelExtensions
  {
    static Tuple<string, double, int, bool> entryFor(Level level, List<Tuple<string, double, int, bool>> entries)
    {
      return entries?.Where(e => e.Item2 <= level.Elevation + ItConstants.Epsilon).OrderBy(e => e.Item2).LastOrDefault();
    }

    /// <summary>
    /// The level that starts the range holding level, and the level that starts the next range
    /// (null for the top range). Without entries the range is the level alone upwards.
    /// </summary>
    public static void forProjectLevel(List<Tuple<string, double, int, bool>> entries, Level level, out Level startLevel, out Level endLevel)
    {
      startLevel = level;
      endLevel = null;
      var entry = level == null ? null : entryFor(level, entries);
      if (entry == null)
        return;
      var levels = new FilteredElementCollector(level.Document).OfClass(typeof(Level)).Cast<Level>().ToList();
      startLevel = levels.FirstOrDefault(l => l.Name == entry.Item1) ?? level;
      var next = entries.Where(e => e.Item2 > entry.Item2 + ItConstants.Epsilon).OrderBy(e => e.Item2).FirstOrDefault();
      endLevel = next == null ? null : levels.FirstOrDefault(l => l.Name == next.Item1);
    }

    /// <summary>The entry of the range holding the level; number 1, unlocked, at the level when none.</summary>
    public static Tuple<string, double, int, bool> getStartNumber(Level level, List<Tuple<string, double, int, bool>> entries)
    {
      return entryFor(level, entries) ?? Tuple.Create(level.Name, level.Elevation, 1, false);
    }
  }

  /// <summary>
  /// Position and product numbers of precast elements, kept in their "PositionNumber" and
  /// "ProductNumber" parameters; the element's kind in its "ProductType" parameter.
  /// </summary>
  public static class ItPosNrCreator
  {
    /// <summary>
    /// The highest numbers used by elements of the type whose level lies from startLevel up to
    /// (not including) endLevel; 0 when none.
    /// </summary>
    public static void getHighestPosAndProdNo(Document doc, ElemType type, Level startLevel, Level endLevel, out int maxPosNo, out int maxProdNo)
    {
      maxPosNo = 0;
      maxProdNo = 0;
      double from = startLevel?.Elevation ?? double.MinValue;
      double to = endLevel?.Elevation ?? double.MaxValue;
      foreach (Element e in new FilteredElementCollector(doc).WhereElementIsNotElementType())
      {
        if (e.LookupParameter("ProductType")?.AsString() != ((ProductType)type).ToString())
          continue;
        var level = doc.GetElement(e.LevelId) as Level;
        if (level == null || level.Elevation < from - ItConstants.Epsilon || level.Elevation >= to - ItConstants.Epsilon)
          continue;
        maxPosNo = Math.Max(maxPosNo, e.LookupParameter("PositionNumber")?.AsInteger() ?? 0);
        maxProdNo = Math.Max(maxProdNo, e.LookupParameter("ProductNumber")?.AsInteger() ?? 0);
      }
    }
  }
}
