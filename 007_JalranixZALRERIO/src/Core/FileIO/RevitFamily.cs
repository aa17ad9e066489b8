using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace Jalranix.ZALRERIO.FileIO
{
  /// <summary>How a family's instances are placed.</summary>
  public enum FamilyPlacementType
  {
    OneLevelBased = 0,
    CurveBased,
    WorkPlaneBased,
  }

  /// <summary>A family file of the families folder.</summary>
  public class RevitFamily
  {
    public RevitFamily(string path)
    {
      Path = path;
      Name = System.IO.Path.GetFileNameWithoutExtension(path);
    }

    public string Name { get; }

    public string Path { get; }

    /// <summary>Line families (girders, profiles) are placed along a curve; their files sit in such a group's folder.</summary>
    public FamilyPlacementType FamilyPlacementType
    {
      get
      {
        var folder = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(Path));
        return folder == FamilyGroup.GIRDER.ToString() || folder == FamilyGroup.Framing.ToString() || folder == FamilyGroup.ProfileStiffener.ToString()
          ? FamilyPlacementType.CurveBased : FamilyPlacementType.OneLevelBased;
      }
    }
  }

  public static class RevitFamilies
  {
    /// <summary>The family files in the folder and below it (none when it does not exist).</summary>
    public static List<RevitFamily> SynchroniseContent(string folder)
    {
      if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
        return new List<RevitFamily>();
      return Directory.EnumerateFiles(folder, "*" + FamiliesProvider.RevitFamilyExtension, SearchOption.AllDirectories)
        .Select(f => new RevitFamily(f)).ToList();
    }

    /// <summary>
    /// The type names of a family file: it is loaded in a transaction that is rolled back, so the
    /// model keeps nothing of it. Empty when the model is in a transaction already.
    /// </summary>
    public static List<string> ReadTypes(Document doc, string path)
    {
      if (doc.IsModifiable)
        return new List<string>();
      var before = new HashSet<long>(new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).ToElementIds().Select(id => id.Value));
      using (var t = new Transaction(doc, "Read family types"))
      {
        t.Start();
        doc.LoadFamily(path);
        var types = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol))
          .Where(e => !before.Contains(e.Id.Value)).Select(e => e.Name).ToList();
        t.RollBack();
        return types;
      }
    }
  }
}
