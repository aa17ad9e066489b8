// Stand-in for the steel-modelling host's project data, building structure (levels), version and
// prompt-table access.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.Modelling
{
  /// <summary>The drawing's project information, one text per entry.</summary>
  public class ProjectData
  {
    public enum eID { eUser, kName, PROJECT_NAME, BUILDING_NAME, CREATION_TIME }

    private readonly Dictionary<eID, string> _data = new Dictionary<eID, string>
    {
      [eID.eUser] = Environment.UserName,
      [eID.CREATION_TIME] = DateTime.Now.ToString("s"),
    };

    public string GetData(eID id) => _data.TryGetValue(id, out var v) ? v : "";
    public void SetData(eID id, string value) => _data[id] = value;
  }

  public static class ProjectDataManager
  {
    private static ProjectData _data = new ProjectData();
    public static ProjectData GetProjectData() => _data;
    /// <summary>A new drawing starts with fresh project data.</summary>
    public static void Reset() => _data = new ProjectData();
  }
}

namespace Autodesk.AdvanceSteel.BuildingStructure
{
  public abstract class BuildingStructureItem : FilerObject
  {
    public LevelTreeObject Parent { get; internal set; }
    public string Name { get; set; }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kLevel);
  }

  /// <summary>A level: a main plane at a height, and the objects that belong to it.</summary>
  public class LevelObject : BuildingStructureItem
  {
    public double Elevation { get; set; }
    public List<ObjectId> LinkedObjectsIds { get; } = new List<ObjectId>();
    public void CalculateMainPlaneAbsoluteHeight(ref double height) => height = Elevation;
  }

  public class LevelTreeObject
  {
    public List<BuildingStructureItem> StructureItems { get; } = new List<BuildingStructureItem>();
    public string GetStructureItemName(BuildingStructureItem item) => item.Name;
  }

  public class BuildingStructureObject : FilerObject
  {
    public string Name { get; set; }
    public LevelTreeObject LevelTreeObject { get; } = new LevelTreeObject();

    public LevelObject AddLevel(string name, double elevation)
    {
      var lvl = new LevelObject { Name = name, Elevation = elevation, Parent = LevelTreeObject };
      lvl.WriteToDb();
      LevelTreeObject.StructureItems.Add(lvl);
      return lvl;
    }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kStructure);
  }

  public class BuildingStructureListObject
  {
    public List<BuildingStructureObject> Structures { get; } = new List<BuildingStructureObject>();
    public string GetStructureName(BuildingStructureObject structure) => structure.Name;
  }

  public class BuildingStructureManager
  {
    private static BuildingStructureManager _manager = new BuildingStructureManager();
    public static BuildingStructureManager getBuildingStructureManager() => _manager;
    /// <summary>Null until the drawing has a building structure.</summary>
    public BuildingStructureListObject ListObject { get; private set; }

    public BuildingStructureObject AddStructure(string name)
    {
      if (ListObject == null) ListObject = new BuildingStructureListObject();
      var s = new BuildingStructureObject { Name = name };
      s.WriteToDb();
      ListObject.Structures.Add(s);
      return s;
    }

    public static void Reset() => _manager = new BuildingStructureManager();
  }
}

namespace Autodesk.AdvanceSteel.Utils
{
  public static class VersionInformation
  {
    /// <summary>The major version of the host (of its API assembly).</summary>
    public static string GetMajorVersion() => typeof(VersionInformation).Assembly.GetName().Version.Major.ToString();
  }
}

namespace Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess
{
  /// <summary>The host's prompt table. The stand-in holds the labels of the export summary's lines
  /// (a label, then the count); any other id reads back as "#id", which callers treat as "not found".</summary>
  public class AstCrtlDb
  {
    private static readonly Dictionary<int, string> _prompts = new Dictionary<int, string>
    {
      [198000] = "Other objects: ", [198001] = "Beams: ", [198002] = "Plates: ",
      [198003] = "Profiles: ", [198005] = "Details: ", [198006] = "Rebars: ",
    };
    public static AstCrtlDb Instance { get; } = new AstCrtlDb();
    public string readGUI_PRP(int promptId) => _prompts.TryGetValue(promptId, out var text) ? text : "#" + promptId;
  }
}
