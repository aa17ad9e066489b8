// Stand-in for the steel-modelling host's construction objects as the steel-connections add-in
// reads them: active elements (parts, features) and the passive objects (joints, connections)
// they drive, rule parameter sets and construction rules, user points, folds of folded plates.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.CADAccess
{
  public abstract partial class FilerObject
  {
    /// <summary>The most specific type of the object.</summary>
    public eObjectType Type() => ObjectTypes.Last();

    /// <summary>Set while the object is erased without its dependants.</summary>
    public bool SkipEraseEnvironment { get; set; }

    /// <summary>The object of the drawing with the given (hex) handle; null if none.</summary>
    public static FilerObject GetFilerObjectByHandle(string handle)
      => long.TryParse(handle, System.Globalization.NumberStyles.HexNumber, null, out long h) ? DatabaseManager.Open(new ObjectId(h)) : null;
  }

  public partial class ClassTypeFilter
  {
    public void AppendAcceptedClass(FilerObject.eObjectType type) => Accepted.Add(type);
    /// <summary>The type itself when the filter accepts it, else kNone.</summary>
    public FilerObject.eObjectType Filter(FilerObject.eObjectType type) => Accepted.Contains(type) ? type : FilerObject.eObjectType.kNone;
  }
}

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
  /// <summary>An object that a passive construction object (a joint) may have created.</summary>
  public abstract class ConstructionElement : FilerObject
  {
    public ObjectId DrivingPassiveId { get; set; } = ObjectId.kNull;
    public PassiveConstructionObject DrivingPassiveConstructionObject => DatabaseManager.Open(DrivingPassiveId) as PassiveConstructionObject;
    public bool HasDrivingPassiveConstructionObject => DrivingPassiveConstructionObject != null;
  }

  /// <summary>An object that drives passive construction objects (the joints that use it as input).</summary>
  public abstract class ActiveConstructionElement : ConstructionElement
  {
    private List<PassiveConstructionObject> Driven()
      => DatabaseManager.Objects.OfType<PassiveConstructionObject>().Where(p => p.Drivers.Contains(GetObjectId())).ToList();
    public int NumberOfDrivenConObj => Driven().Count;
    public PassiveConstructionObject GetDrivenConObj(int index) => Driven()[index];
  }

  /// <summary>A joint: its input objects (drivers) and the objects it created (drivens).</summary>
  public abstract class PassiveConstructionObject : ConstructionElement
  {
    public List<ObjectId> Drivers { get; } = new List<ObjectId>();
    public IEnumerable<ObjectId> Drivens
      => DatabaseManager.Objects.OfType<ConstructionElement>().Where(c => c.DrivingPassiveId == GetObjectId()).Select(c => c.GetObjectId()).ToList();
    public RuleParameterSet ParameterSet { get; set; }
    public ConstructionRule Rule { get; set; }
  }

  public class AutoConstructionObject : PassiveConstructionObject { }

  /// <summary>A joint made from a connection template: its parameters, its input objects and its
  /// design settings. The design engine's own pages are native windows that this stand-in has none
  /// of.</summary>
  public class UserAutoConstructionObject : AutoConstructionObject
  {
    public enum NodeStatus { NotChecked, ActualSize, Fail }

    private readonly MemoryFiler _data = new MemoryFiler();
    private readonly Dictionary<string, MemoryFiler> _moduleData = new Dictionary<string, MemoryFiler>();

    public bool UpdateWhenDriverFeatChanged { get; set; }
    public string NSAModuleName { get; set; } = "";
    public string NSAModuleStandard { get; set; } = "";
    public string NSAModuleInternalName { get; set; } = "";
    public bool UseDetailedTorsors { get; set; }
    /// <summary>Design modules by display name, to their internal names.</summary>
    public Dictionary<string, string> DesignModules { get; } = new Dictionary<string, string>();
    public string ReportFolder { get; set; } = System.IO.Path.GetTempPath();

    /// <summary>A copy of the joint's parameters.</summary>
    public IFiler Save() { var f = new MemoryFiler(); f.UpdateFrom(_data); return f; }
    public void Load(IFiler filer) => _data.UpdateFrom(filer);

    public IEnumerable<FilerObject> InputObjects => Drivers.Select(DatabaseManager.Open).Where(o => o != null).ToList();

    public void GetConnectionDesignPages(IJoint joint, out IntPtr[] pages, out string[] titles)
    {
      pages = new IntPtr[0]; titles = new string[0];
    }

    public IFiler SaveNSAModuleFiler(string module) => _moduleData.TryGetValue(module, out var f) ? f : null;

    public void GetAvailableDesignModules(ref Dictionary<string, string> modules, ref string list)
    {
      modules = new Dictionary<string, string>(DesignModules);
      list = string.Join(";", DesignModules.Keys);
    }

    public string GetLastReportFilename(bool shortReport)
      => System.IO.Path.Combine(ReportFolder, GetUniqueId() + (shortReport ? "-short.txt" : ".txt"));
  }

  /// <summary>The joint behind a bolt pattern or weld: its connection holds the means.</summary>
  public class ConnectionConstructionObject : PassiveConstructionObject
  {
    public ObjectId ConnectionId { get; set; } = ObjectId.kNull;
    public Autodesk.AdvanceSteel.Connection.Connection GetConnection() => DatabaseManager.Open(ConnectionId) as Autodesk.AdvanceSteel.Connection.Connection;
  }

  public class RuleParameterSet : FilerObject { }

  public class ConstructionRule : FilerObject { }

  public class ExternalConElement : ActiveConstructionElement { }

  public class UserDefinedPoint : ActiveConstructionElement { }

  /// <summary>The user-defined connection object of a custom connection template.</summary>
  public class UserDefinedConnection : UserAutoConstructionObject
  {
    public string Name { get; set; } = "";
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kUserdefinedConnectionObj);
  }

  public abstract partial class AtomicElement
  {
    /// <summary>The connection whose means this object is (bolts, welds); null for parts.</summary>
    public Autodesk.AdvanceSteel.Connection.Connection GetConnection()
      => DatabaseManager.Objects.OfType<Autodesk.AdvanceSteel.Connection.Connection>().FirstOrDefault(c => c.Means.Contains(GetObjectId()));
  }

  public abstract partial class FeatureObject
  {
    public FilerObject GetOwner() => DatabaseManager.Open(OwnerId);
  }
}

namespace Autodesk.AdvanceSteel.Connection
{
  /// <summary>A connection: the means (bolt pattern or weld) and the joints it drives.</summary>
  public class Connection : ActiveConstructionElement
  {
    public List<ObjectId> Means { get; } = new List<ObjectId>();
    public int getNumberOfMeans() => Means.Count;
    public AtomicElement getMeans(int index) => DatabaseManager.Open(Means[index]) as AtomicElement;
  }
}

namespace Autodesk.AdvanceSteel.Modelling
{
  /// <summary>The fold between two plates of a folded plate.</summary>
  public class PlateFoldRelation : FilerObject
  {
    public ObjectId ParentId { get; set; } = ObjectId.kNull;
    public FoldedPlate FoldedPlateParent => DatabaseManager.Open(ParentId) as FoldedPlate;
  }

  public partial class FoldedPlate
  {
    public IEnumerable<PlateFoldRelation> GetAllFoldRelations()
      => DatabaseManager.Objects.OfType<PlateFoldRelation>().Where(f => f.ParentId == GetObjectId()).ToList();
  }
}
