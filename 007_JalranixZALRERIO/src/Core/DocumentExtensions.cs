using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Jalranix.ZALRERIO
{
  /// <summary>Whether a family already loaded is loaded again from its file.</summary>
  public enum LoadBehaviour
  {
    UseLoaded = 0,
    ReloadAndActivate,
  }

  /// <summary>Whether a type found by name must also be of the category asked for.</summary>
  public enum CategoryBehaviour
  {
    IgnoreCategory = 0,
    ConsiderCategory,
  }

  /// <summary>What the dialogs read off a document: values in its display units, its types, its levels and family types.</summary>
  public static class DocumentExtensions
  {
    /// <summary>A value in internal units as the document shows it.</summary>
    public static string doubleToDisplayUnitString(this Document doc, double value, ForgeTypeId specTypeId)
    {
      return UnitFormatUtils.Format(doc.GetUnits(), specTypeId, value, false);
    }

    /// <summary>A text in the document's display units in internal units; NaN when it is no value.</summary>
    public static double displayUnitStringToDouble(this Document doc, string text, ForgeTypeId specTypeId)
    {
      double value;
      return UnitFormatUtils.TryParse(doc.GetUnits(), specTypeId, text, out value) ? value : double.NaN;
    }

    /// <summary>The unit the document shows a spec in (its identifier without the "unit:" prefix).</summary>
    public static string getUnitString(this Document doc, ForgeTypeId specTypeId)
    {
      var unit = doc.GetUnits().GetFormatOptions(specTypeId).GetUnitTypeId().TypeId;
      return unit.StartsWith("unit:") ? unit.Substring(5) : unit;
    }

    public static UnitLengthType getLengthUnitType(this Document doc)
    {
      var unit = doc.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId();
      if (unit == UnitTypeId.Millimeters) return UnitLengthType.Millimeters;
      if (unit == UnitTypeId.Centimeters) return UnitLengthType.Centimeters;
      if (unit == UnitTypeId.Meters) return UnitLengthType.Meters;
      if (unit == UnitTypeId.Feet || unit == UnitTypeId.FeetFractionalInches) return UnitLengthType.Feet;
      if (unit == UnitTypeId.Inches || unit == UnitTypeId.FractionalInches) return UnitLengthType.Inches;
      return UnitLengthType.Other;
    }

    public static IEnumerable<RebarBarType> getRebarBarTypes(this Document doc)
    {
      return new FilteredElementCollector(doc).OfClass(typeof(RebarBarType)).Cast<RebarBarType>().OrderBy(t => t.Name).ToList();
    }

    public static IEnumerable<RebarShape> getRebarShapes(this Document doc)
    {
      return new FilteredElementCollector(doc).OfClass(typeof(RebarShape)).Cast<RebarShape>().OrderBy(t => t.Name).ToList();
    }

    public static IEnumerable<FabricSheetType> getFabricSheetTypes(this Document doc)
    {
      return new FilteredElementCollector(doc).OfClass(typeof(FabricSheetType)).Cast<FabricSheetType>().OrderBy(t => t.Name).ToList();
    }

    /// <summary>
    /// The family type of that name: the loaded one, or (when not loaded, or reloading is asked for)
    /// the one of the family file "family.rfa" in the folder, loaded in the open transaction. With
    /// ConsiderCategory it must be of the category. Null when there is none.
    /// </summary>
    public static FamilySymbol getSymbol(this Document doc, string family, string typeName, string folder,
      LoadBehaviour loadBehaviour, Category category, CategoryBehaviour categoryBehaviour)
    {
      Func<FamilySymbol> find = () => new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
        .FirstOrDefault(s => s.Name == typeName && (string.IsNullOrEmpty(s.FamilyName) || s.FamilyName == family)
                             && (categoryBehaviour == CategoryBehaviour.IgnoreCategory || category == null || s.Category?.Id == category.Id));
      var symbol = find();
      if (symbol != null && loadBehaviour == LoadBehaviour.UseLoaded)
        return symbol;
      var file = Path.Combine(folder ?? string.Empty, family + FamiliesProvider.RevitFamilyExtension);
      if (!File.Exists(file))
        return symbol;
      doc.LoadFamily(file);
      symbol = find();
      if (symbol != null && !symbol.IsActive)
        symbol.Activate();
      return symbol;
    }

    /// <summary>The level of that name, or null.</summary>
    public static Level getLevel(this string levelName, Document doc)
    {
      return new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().FirstOrDefault(l => l.Name == levelName);
    }

    /// <summary>The level named by a positioning entry (level name, elevation, start number, flag).</summary>
    public static Level getLevel(this Tuple<string, double, int, bool> entry, Document doc)
    {
      return entry.Item1.getLevel(doc);
    }

    public static Category getCategory(this BuiltInCategory builtInCategory, Document doc)
    {
      return Category.GetCategory(doc, builtInCategory);
    }

    public static BuiltInCategory toBuiltIn(this Category category)
    {
      return (BuiltInCategory)(int)category.Id.Value;
    }

    /// <summary>The families of the category loaded in the document.</summary>
    public static List<Family> families(this Category category, Document doc)
    {
      return new FilteredElementCollector(doc).OfClass(typeof(Family)).Cast<Family>()
        .Where(f => f.FamilyCategory?.Id == category.Id).OrderBy(f => f.Name).ToList();
    }
  }
}
