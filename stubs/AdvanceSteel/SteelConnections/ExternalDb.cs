// Stand-in for the steel-modelling host's external-database layer used by the steel-connections
// add-in: the drawing's GUID-to-handle dictionary, saved object data for work-sharing, the model
// proxy that applies it, dynamic profiles, drawing databases with their files, and the assert hook.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.ExternalDb
{
  /// <summary>GUID of an object to its handle in the drawing: as set, else the drawing's object's own.</summary>
  public class UidDictionary
  {
    private readonly Dictionary<Guid, string> _handles = new Dictionary<Guid, string>();
    internal Autodesk.AdvanceSteel.CADLink.Database.Database Drawing;
    public bool IsDirty { get; private set; }
    public void SetHandle(Guid uid, string handle) { _handles[uid] = handle; IsDirty = true; }
    public string GetHandle(Guid uid) => _handles.TryGetValue(uid, out var h) ? h : Drawing?.Objects.Values.FirstOrDefault(o => o.GetUniqueId() == uid)?.GetObjectId().Handle;
    public Guid GetUid(string handle)
      => _handles.ContainsValue(handle) ? _handles.First(kv => kv.Value == handle).Key
        : Drawing != null && Drawing.Objects.TryGetValue(Convert.ToInt64(handle, 16), out var o) ? o.GetUniqueId() : Guid.Empty;
    public void SetDirty() => IsDirty = true;
  }

  /// <summary>The saved data of one object: its GUID, class and handle.</summary>
  public class FilerObjectSaveDescriptor : IDisposable
  {
    public FilerObjectSaveDescriptor() { }
    public FilerObjectSaveDescriptor(FilerObject fo, UidDictionary dict)
    {
      Id = fo.GetUniqueId(); ClassName = fo.GetType().Name; Handle = fo.GetObjectId().Handle;
    }
    public Guid Id { get; private set; }
    public string ClassName { get; private set; } = "";
    public string Handle { get; private set; } = "";

    /// <summary>16 bytes of GUID, then class name and handle, each an Int32 length and UTF-8 bytes.</summary>
    public int GetNumBytes() => 16 + 4 + Encoding.UTF8.GetByteCount(ClassName) + 4 + Encoding.UTF8.GetByteCount(Handle);

    public void SaveTo(Stream s)
    {
      s.Write(Id.ToByteArray(), 0, 16);
      foreach (var text in new[] { ClassName, Handle })
      {
        var b = Encoding.UTF8.GetBytes(text);
        s.Write(BitConverter.GetBytes(b.Length), 0, 4);
        s.Write(b, 0, b.Length);
      }
    }

    /// <summary>Reads what SaveTo wrote; adds the bytes read to nAdded; false on a short stream.</summary>
    public bool LoadFrom(Stream s, ref int nAdded)
    {
      var buf = new byte[16];
      if (s.Read(buf, 0, 16) != 16) return false;
      Id = new Guid(buf);
      var texts = new string[2];
      for (int i = 0; i < 2; i++)
      {
        var len = new byte[4];
        if (s.Read(len, 0, 4) != 4) return false;
        var b = new byte[BitConverter.ToInt32(len, 0)];
        if (s.Read(b, 0, b.Length) != b.Length) return false;
        texts[i] = Encoding.UTF8.GetString(b);
      }
      ClassName = texts[0]; Handle = texts[1];
      nAdded += GetNumBytes();
      return true;
    }

    public void Dispose() { }
  }

  /// <summary>Applies saved object data to the drawing: the objects are known by their handles.</summary>
  public sealed class ASModelProxy : IDisposable
  {
    private readonly UidDictionary _dict;
    public ASModelProxy(UidDictionary dict) { _dict = dict; }
    public void AddNewObjects(List<FilerObjectSaveDescriptor> data) { foreach (var d in data) _dict.SetHandle(d.Id, d.Handle); }
    public void UpdateObjects(List<FilerObjectSaveDescriptor> data) { if (data.Count > 0) _dict.SetDirty(); }
    public void Dispose() { }
  }
}

namespace Autodesk.AdvanceSteel.Profiles
{
  public partial class ProfileType : IDisposable
  {
    /// <summary>A profile not in the library under its name (made or read at run time).</summary>
    public bool IsDynamic => !(_library.TryGetValue(InternalName, out var p) && ReferenceEquals(p, this));
    public string InternalName => SectionType + Separator + SectionName;

    public void SaveTo(Stream s)
    {
      using (var w = new BinaryWriter(s, Encoding.UTF8, true))
      {
        w.Write(SectionType); w.Write(SectionName); w.Write((int)ProfileClass);
        w.Write(Height); w.Write(Width); w.Write(WebThickness); w.Write(FlangeThickness); w.Write(RootRadius);
      }
    }

    public static ProfileType LoadFrom(Stream s, out int nRead)
    {
      long start = s.Position;
      using (var r = new BinaryReader(s, Encoding.UTF8, true))
      {
        var p = new ProfileType { SectionType = r.ReadString(), SectionName = r.ReadString(), ProfileClass = (eProfileClass)r.ReadInt32(),
          Height = r.ReadDouble(), Width = r.ReadDouble(), WebThickness = r.ReadDouble(), FlangeThickness = r.ReadDouble(), RootRadius = r.ReadDouble() };
        nRead = (int)(s.Position - start);
        return p;
      }
    }

    public void Dispose() { }
  }

  public static class ProfilesManager
  {
    public static void RegisterDynamic(ProfileType p) => ProfileType.Register(p.SectionType, p.SectionName, p.ProfileClass, p.Height, p.Width, p.WebThickness, p.FlangeThickness, p.RootRadius);
  }
}

namespace Autodesk.AdvanceSteel.CADLink.Database
{
  /// <summary>
  /// A drawing database with its own objects by handle. Its file, as the stand-in writes it, holds one object a line:
  /// class, handle, owner handle (the part a feature cuts, or the joint that made the object; 0 for none) and value
  /// (a beam's profile, a plate's thickness, a connection's name), separated by spaces (hex handles).
  /// </summary>
  public class Database
  {
    private static long _next = 1;
    internal readonly SortedDictionary<long, FilerObject> Objects = new SortedDictionary<long, FilerObject>();
    internal long NextHandle = 0x100;
    public long Internal { get; } = _next++;
    public string FileName { get; private set; }
    public static Database CreateDatabase(bool buildDefault, bool noDocument) => new Database();

    /// <summary>Reads the objects of the drawing file; false when there is no such file.</summary>
    public bool Open(string fileName)
    {
      FileName = fileName;
      if (!File.Exists(fileName)) return false;
      foreach (string[] f in File.ReadAllLines(fileName).Where(l => l.Trim().Length > 0).Select(l => l.Trim().Split(new[] { ' ' }, 4)))
      {
        long handle = Convert.ToInt64(f[1], 16), owner = Convert.ToInt64(f[2], 16);
        FilerObject fo = Create(f[0], f.Length > 3 ? f[3] : "", Objects.TryGetValue(owner, out var o) ? o : null);
        fo.Handle = handle;
        if (fo is Autodesk.AdvanceSteel.ConstructionTypes.FeatureObject feature) feature.OwnerId = new ObjectId(owner);
        else if (fo is Autodesk.AdvanceSteel.ConstructionTypes.ConstructionElement element) element.DrivingPassiveId = new ObjectId(owner);
        Objects[handle] = fo;
        NextHandle = Math.Max(NextHandle, handle + 1);
      }
      return true;
    }

    private static FilerObject Create(string className, string value, FilerObject owner)
    {
      var origin = new Autodesk.AdvanceSteel.Geometry.Point3d(0, 0, 0);
      var x = Autodesk.AdvanceSteel.Geometry.Vector3d.kXAxis;
      var y = Autodesk.AdvanceSteel.Geometry.Vector3d.kYAxis;
      switch (className)
      {
        case "StraightBeam": return new Autodesk.AdvanceSteel.Modelling.StraightBeam(value, origin, new Autodesk.AdvanceSteel.Geometry.Point3d(0, 0, 1000), x);
        case "Plate": return new Autodesk.AdvanceSteel.Modelling.Plate(new Autodesk.AdvanceSteel.Geometry.Plane(origin, x, y), origin) { Thickness = double.Parse(value, CultureInfo.InvariantCulture) };
        case "ConnectionHolePlate": return new Autodesk.AdvanceSteel.Connection.ConnectionHolePlate(owner as Autodesk.AdvanceSteel.Modelling.Plate, new Autodesk.AdvanceSteel.Geometry.Matrix3d());
        case "FinitRectScrewBoltPattern": return new Autodesk.AdvanceSteel.Modelling.FinitRectScrewBoltPattern(origin, new Autodesk.AdvanceSteel.Geometry.Point3d(100, 100, 0), x, y);
        case "WeldPoint": return new Autodesk.AdvanceSteel.Modelling.WeldPoint(origin, x, y);
        case "UserDefinedConnection": return new Autodesk.AdvanceSteel.ConstructionTypes.UserDefinedConnection { Name = value };
        default: throw new InvalidDataException("The drawing holds an object of a class the stand-in does not read: " + className);
      }
    }

    /// <summary>Writes the objects back to the file.</summary>
    public void Save() => File.WriteAllLines(FileName, Objects.Values.Select(o => string.Join(" ", o.GetType().Name, o.GetObjectId().Handle,
      ((o as Autodesk.AdvanceSteel.ConstructionTypes.FeatureObject)?.OwnerId ?? (o as Autodesk.AdvanceSteel.ConstructionTypes.ConstructionElement)?.DrivingPassiveId ?? ObjectId.kNull).Handle,
      o is Autodesk.AdvanceSteel.Modelling.Beam b ? b.ProfName : o is Autodesk.AdvanceSteel.Modelling.PlateBase p ? p.Thickness.ToString(CultureInfo.InvariantCulture)
        : (o as Autodesk.AdvanceSteel.ConstructionTypes.UserDefinedConnection)?.Name ?? "")));
    public void CloseInput(bool closeFile) { }
    public void ReleaseDatabase() { }
  }
}

namespace Autodesk.AdvanceSteel.CADAccess
{
  public static partial class DatabaseManager
  {
    public static void GetModelObjectIds(ref ObjectId[] ids, ClassTypeFilter filter, Autodesk.AdvanceSteel.CADLink.Database.Database db)
      => ids = db.Objects.Values.Where(filter.Accepts).Select(o => o.GetObjectId()).ToArray();
  }
}

namespace Autodesk.AdvanceSteel.DocumentManagement
{
  using CadDb = Autodesk.AdvanceSteel.CADLink.Database.Database;

  /// <summary>A database opened in a document, with its GUID dictionary.</summary>
  public partial class OpenDatabase
  {
    private readonly Autodesk.AdvanceSteel.ExternalDb.UidDictionary _dict = new Autodesk.AdvanceSteel.ExternalDb.UidDictionary();
    public OpenDatabase(CadDb db) { CADDatabase = db; _dict.Drawing = db; }
    public CadDb CADDatabase { get; }
    public Autodesk.AdvanceSteel.ExternalDb.UidDictionary getUidDictionary() => _dict;
  }

  public partial class Document : IDisposable
  {
    private static readonly List<OpenDatabase> _databases = new List<OpenDatabase> { new OpenDatabase(new CadDb()) };
    private static OpenDatabase _current = _databases[0];
    public List<OpenDatabase> Databases => _databases;
    /// <summary>The database the drawing objects are written to and read from.</summary>
    internal static CadDb CurrentDrawing => _current.CADDatabase;
    public OpenDatabase CurrentDatabase { get => _current; set => _current = value; }
    /// <summary>Makes the database current, opening it in the document if it is not yet.</summary>
    public CadDb CurrentCADDatabase
    {
      set
      {
        var open = _databases.FirstOrDefault(d => d.CADDatabase == value);
        if (open == null) _databases.Add(open = new OpenDatabase(value));
        _current = open;
      }
    }
    public void Dispose() { }
  }

  public static partial class DocumentManager
  {
    public static CadDb GetCurrentDatabase() => GetCurrentDocument().CurrentDatabase.CADDatabase;
    public static void DestroyDatabase(CadDb db) => GetCurrentDocument().Databases.RemoveAll(d => d.CADDatabase == db);
  }

  public sealed partial class DocumentAccess
  {
    public void Commit() { }
  }
}

namespace Autodesk.AdvanceSteel.DevUtilities
{
  public interface IAssertHnd
  {
    void Assert(string strMessage, string strFile, uint nLine);
  }
}

namespace Autodesk.AdvanceSteel.ElementInformation { internal static class NamespaceAnchor { } }
namespace Autodesk.AdvanceSteel.ServicesConnection { internal static class NamespaceAnchor { } }
namespace Autodesk.AdvanceSteel.Appfw { internal static class NamespaceAnchor { } }
namespace Autodesk.AdvanceSteel.Runtime.DeveloperKit.Services { internal static class NamespaceAnchor { } }
