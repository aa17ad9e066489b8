// Stand-in for the steel-modelling host's construction elements: parts, main parts (assemblies),
// features and the objects that connect parts (bolts, welds, connectors).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
  public enum eRecipeType { eUnknown, eHoleBody, eNotchBody, eGenericGK }

  /// <summary>How a feature cuts its part: a placement in world coordinates, a contour in that
  /// placement's XY plane and a depth along its Z (a half-space cut has no contour).</summary>
  public interface IBodyRecipe
  {
    Matrix3d Mat2WCS { get; }
    eRecipeType Type { get; }
    Polyline3d[] Contours { get; }
    double Depth { get; }
  }

  internal class BodyRecipe : IBodyRecipe
  {
    public Matrix3d Mat2WCS { get; set; }
    public eRecipeType Type { get; set; }
    public Polyline3d[] Contours { get; set; } = new Polyline3d[0];
    public double Depth { get; set; }
  }

  /// <summary>A feature (cut, hole, notch) that belongs to one part.</summary>
  public abstract partial class FeatureObject : ActiveConstructionElement
  {
    public ObjectId OwnerId { get; internal set; }
    protected AtomicElement Owner => DatabaseManager.Open(OwnerId) as AtomicElement;
    /// <summary>The cut, computed from the feature's current values; null when it cuts nothing.</summary>
    public abstract IBodyRecipe Recipe { get; }
    protected override IEnumerable<eObjectType> ObjectTypes => base.ObjectTypes.Append(eObjectType.kFeature);
  }

  public abstract partial class AtomicElement : ActiveConstructionElement
  {
    public enum eAssemblyLocation { kUnknown, kInShop, kOnSite, kSiteDrill, kOnSiteInPanel, kCenterBetweenConnected }

    public string Material { get; set; } = "Steel";
    public string Role { get; set; } = "";
    public string Layer { get; set; } = "0";
    public string Coating { get; set; } = "";
    /// <summary>The coating's surface-treatment text from the coating table (the coating name if it has no row).</summary>
    public string CoatingDescription
    {
      get
      {
        using (var rep = ASRepository.RepositoryFactory.GetRepository<ASDataObjects.AstorBase.Coating>())
          return rep.Select(new ASRepository.Criteria.SingleSelByPropValue<ASDataObjects.AstorBase.Coating, string>("Key", Coating ?? ""))?.Description ?? Coating;
      }
    }
    public string PreliminaryPartNumber { get; set; } = "";
    public string SinglePartNumber { get; set; } = "";
    public string SinglePartPrefix { get; set; } = "";
    public eAssemblyLocation AssemblyLocation { get; set; } = eAssemblyLocation.kInShop;

    public string GetSinglePartPositionNumber() => SinglePartPrefix + SinglePartNumber;

    public void AddFeature(FeatureObject feature)
    {
      if (Handle == 0) WriteToDb();
      feature.OwnerId = GetObjectId();
      feature.WriteToDb();
    }

    public IEnumerable<ObjectId> GetFeatures(bool includeInactive = false)
      => DatabaseManager.Objects.OfType<FeatureObject>().Where(f => f.OwnerId == GetObjectId()).Select(f => f.GetObjectId()).ToList();

    public int NumFeatures() => GetFeatures().Count();

    /// <summary>The solid of the part without its features, in world coordinates.</summary>
    protected virtual IEnumerable<ModelerBody> GetBodies() => Enumerable.Empty<ModelerBody>();

    public void GetModelerBodyList(BodyContext.eBodyContext context, out ModelerBody[] bodies)
    {
      bodies = GetBodies().ToArray();
    }

    /// <summary>The parts this object connects (for bolts, welds and connectors).</summary>
    public void GetConnectedElements(out IEnumerable<ObjectId> ids, int mode)
    {
      ids = ConnectedIds.ToList();
    }
    public List<ObjectId> ConnectedIds { get; } = new List<ObjectId>();

    /// <summary>Records the parts this object connects and where the connection is made.</summary>
    public void Connect(FilerObject[] parts, eAssemblyLocation location)
    {
      foreach (var p in parts) ConnectedIds.Add(p.GetObjectId());
      AssemblyLocation = location;
    }
  }

  /// <summary>A part that can be the main part of an assembly.</summary>
  public abstract class MainAlias : AtomicElement
  {
    public bool IsMainPart { get; set; }
    public string MainPartNumber { get; set; } = "";
    public string MainPartPrefix { get; set; } = "";
    public DateTime DeliveryDate { get; set; } = new DateTime(2000, 1, 1);

    public string GetMainPartPositionNumber() => MainPartPrefix + MainPartNumber;

    public void GetNumberingStatus(ref bool isAssignedOrPartId, ref bool hasPositionNumber)
    {
      isAssignedOrPartId = false;
      hasPositionNumber = !string.IsNullOrEmpty(SinglePartNumber) || !string.IsNullOrEmpty(MainPartNumber);
    }

    /// <summary>The assembly of this main part: itself, the connecting objects attached to it and
    /// the parts they join, followed through further connections. Connections made on site only
    /// count when the on-site assembly is asked for.</summary>
    public void GetConnectedObjects(out IEnumerable<ObjectId> ids, eAssemblyLocation location)
    {
      var result = new List<ObjectId> { GetObjectId() };
      var queue = new Queue<ObjectId>(result);
      while (queue.Count > 0)
      {
        var part = queue.Dequeue();
        foreach (var link in DatabaseManager.Objects.OfType<AtomicElement>().Where(o => o.ConnectedIds.Contains(part) && o.AssemblyLocation <= location))
        {
          if (!result.Contains(link.GetObjectId())) result.Add(link.GetObjectId());
          foreach (var other in link.ConnectedIds.Where(o => !result.Contains(o)))
          {
            result.Add(other);
            queue.Enqueue(other);
          }
        }
      }
      ids = result;
    }
  }

  /// <summary>Named maps kept with a drawing (e.g. object handle to exported GUID).</summary>
  public static class DwgExternMaps
  {
    private static readonly Dictionary<(object, string), Dictionary<long, string>> _maps = new Dictionary<(object, string), Dictionary<long, string>>();

    public static void getAS2IFCMap(object dwg, string name, ref Dictionary<long, string> map)
    {
      if (_maps.TryGetValue((dwg, name), out var stored))
        foreach (var kv in stored) map[kv.Key] = kv.Value;
    }

    public static void setAS2IFCMap(object dwg, string name, Dictionary<long, string> map)
    {
      _maps[(dwg, name)] = new Dictionary<long, string>(map);
    }
  }
}
