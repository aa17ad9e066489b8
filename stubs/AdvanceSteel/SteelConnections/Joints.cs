// Stand-in for the steel-modelling host's joint interfaces: a joint as its editor sees it, the
// filer its parameters are saved in, an in-memory filer, units of a drawing and the analysis
// nodes a design check reads.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
  public enum FilerLoadOption { kDefault, kKeepExisting }

  /// <summary>Named values of an object's saved data.</summary>
  public interface IFiler : IDisposable
  {
    object ReadItem(string name);
    void WriteItem(object value, string name);
    Dictionary<string, object> GetItems();
  }

  public class MemoryFiler : IFiler
  {
    private readonly Dictionary<string, object> _items = new Dictionary<string, object>();
    public object ReadItem(string name) => _items.TryGetValue(name, out var v) ? v : null;
    public void WriteItem(object value, string name) => _items[name] = value;
    public Dictionary<string, object> GetItems() => new Dictionary<string, object>(_items);
    /// <summary>Takes over the items of the other filer (replacing its own).</summary>
    public void UpdateFrom(IFiler other)
    {
      _items.Clear();
      foreach (var kv in other.GetItems()) _items[kv.Key] = kv.Value;
    }
    public void Dispose() => _items.Clear();
  }

  /// <summary>An object a joint created (named by the joint interface, not read here).</summary>
  public class CreatedObjectInformation { }

  /// <summary>A joint as its parameter pages and the design engine see it.</summary>
  public interface IJoint
  {
    IEnumerable<FilerObject> CreatedObjects { get; }
    ObjectId Id { get; }
    IEnumerable<FilerObject> InputObjects { get; }
    bool DefaultAttributeStateAccessible { set; }
    void Load(IFiler filer);
    void Load(IFiler filer, FilerLoadOption option);
    IFiler Save();
    void SaveData();
    void SetCreatedObjects(IEnumerable<CreatedObjectInformation> objects, bool bCreationStatus);
    void SetInputObjects(IEnumerable<FilerObject> objects, IEnumerable<int> groupIds);
    void UpdateDrivenConstruction();
    int GetInputObjectGroupId(ObjectId objId);
  }
}

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  /// <summary>The units a drawing works in (its length unit).</summary>
  public class UnitsSet
  {
    public UnitsSet(string length) { Length = length; }
    public string Length { get; }
  }
}

namespace Autodesk.AdvanceSteel.DocumentManagement
{
  public partial class OpenDatabase : IDisposable
  {
    public Autodesk.AdvanceSteel.DotNetRoots.Units.UnitsSet Units { get; set; }
    /// <summary>The wrapper is released; the database stays open in its document.</summary>
    public void Dispose() { }
  }
}

namespace Autodesk.AdvanceSteel.StructuralAnalysis
{
  /// <summary>An analysis node at a connection: the forces on one connected member (three forces, three moments).</summary>
  public class NodeData
  {
    public double[] Forces { get; set; } = new double[6];
  }
}
