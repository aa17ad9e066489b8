// Stand-in for the steel-modelling host's drawing database: object ids, the filer object base,
// the database that keeps the objects written to it, type filters and transactions.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AdvanceSteel.CADLink.Database
{
  /// <summary>The legacy 64-bit handle of an object.</summary>
  public struct OldId
  {
    private readonly long _value;
    public OldId(long value) { _value = value; }
    public long ToInt64() => _value;
  }

  public class ObjectId : IEquatable<ObjectId>
  {
    internal ObjectId(long handle) { Value = handle; }
    internal long Value { get; }
    /// <summary>The handle as the drawing writes it (hex).</summary>
    public string Handle => Value.ToString("X");
    public static ObjectId kNull { get; } = new ObjectId(0);
    public bool IsNull() => Value == 0;
    public OldId AsOldId() => new OldId(Value);
    public bool Equals(ObjectId other) => !(other is null) && Value == other.Value;
    public override bool Equals(object obj) => obj is ObjectId o && Equals(o);
    public override int GetHashCode() => Value.GetHashCode();
    public static bool operator ==(ObjectId a, ObjectId b) => a is null ? b is null : a.Equals(b);
    public static bool operator !=(ObjectId a, ObjectId b) => !(a == b);
    public override string ToString() => Handle;
  }
}

namespace Autodesk.AdvanceSteel.CADAccess
{
  using Autodesk.AdvanceSteel.CADLink.Database;

  public abstract partial class FilerObject
  {
    public enum eObjectType
    {
      kAny, kAnnotativeText, kFeatureLine, kArc, kPolyline, kPolyline2d, kPolyline3d, kLine, kMText, kText,
      kAdWallFoundation, kBeamBaseEntity, kBeamStraight, kBeamBent, kBeamPolyEntity, kBeamCompound, kConcreteBeam,
      eContourPlate, kPlateFolded, kWall, kSlab, kFootingIsolated, kWeldPattern, kBoltPattern, kScrewBoltPattern,
      kConnectorEntity, kGrid, kSpecialPart, kAssemblySubEntity, kFeature, kLevel, kStructure,
      kProfile, kDetailIfc, kRebar, kOther, kNone, kUserdefinedConnectionObj,
      // Other names of the base types: a beam, a plate.
      kBeam = kBeamBaseEntity, kPlate = eContourPlate
    }

    public enum eFilletTypes { kCircular, kTapered }

    private Guid _uniqueId;
    internal long Handle;

    /// <summary>The types this object answers IsKindOf with, most general first.</summary>
    protected virtual IEnumerable<eObjectType> ObjectTypes { get { yield return eObjectType.kAny; } }

    public bool IsKindOf(eObjectType type) => ObjectTypes.Contains(type);
    public ObjectId GetObjectId() => new ObjectId(Handle);
    public long ASId => Handle;

    /// <summary>A GUID made once per object.</summary>
    public Guid GetUniqueId() => _uniqueId == Guid.Empty ? _uniqueId = Guid.NewGuid() : _uniqueId;

    /// <summary>Adds the object to the drawing (it gets its handle) or stores its changes.</summary>
    public ObjectId WriteToDb() { DatabaseManager.Write(this); return GetObjectId(); }
    public void DelFromDb() => DatabaseManager.Delete(this);
  }

  public partial class ClassTypeFilter
  {
    internal readonly List<FilerObject.eObjectType> Accepted = new List<FilerObject.eObjectType>();
    public void AppendAcceptedBaseClass(FilerObject.eObjectType type) => Accepted.Add(type);
    internal bool Accepts(FilerObject obj) => Accepted.Any(obj.IsKindOf);
  }

  /// <summary>The objects of the current drawing (each database keeps its own), by handle, in the order they were written.</summary>
  public static partial class DatabaseManager
  {
    private static Autodesk.AdvanceSteel.CADLink.Database.Database Current => Autodesk.AdvanceSteel.DocumentManagement.Document.CurrentDrawing;

    /// <summary>Every object of the drawing.</summary>
    public static IEnumerable<FilerObject> Objects => Current.Objects.Values;

    internal static void Write(FilerObject obj)
    {
      if (obj.Handle == 0) obj.Handle = Current.NextHandle++;
      Current.Objects[obj.Handle] = obj;
    }

    internal static void Delete(FilerObject obj) => Current.Objects.Remove(obj.Handle);

    /// <summary>Empties the drawing (a new drawing was opened).</summary>
    public static void Clear() => Current.Objects.Clear();

    public static FilerObject Open(ObjectId id) => id != null && Current.Objects.TryGetValue(id.Value, out var obj) ? obj : null;

    /// <summary>The id of the database object behind an id of the drawing (they are the same here).</summary>
    public static ObjectId GetFilerObjectId(ObjectId id) => id;

    public static void GetModelObjectIds(ref ObjectId[] ids, ClassTypeFilter filter) => GetModelObjectIds(ref ids, filter, Current);
  }

  public sealed class Transaction : IDisposable
  {
    public void Commit() { }
    public void Dispose() { }
  }

  public static class TransactionManager
  {
    public static Transaction StartTransaction() => new Transaction();
  }
}

namespace Autodesk.AdvanceSteel.Runtime
{
  public interface IExtensionApplication
  {
    void Initialize();
    void Terminate();
  }

  [Flags]
  public enum CommandFlags { Modal = 0, Transparent = 1, UsePickSet = 2, Redraw = 4, NoHistory = 8, Session = 0x200000 }

  [AttributeUsage(AttributeTargets.Method)]
  public sealed class CommandMethodAttribute : Attribute
  {
    public CommandMethodAttribute(string groupName, string globalName, string localizedNameId, CommandFlags flags)
    {
      GroupName = groupName; GlobalName = globalName; LocalizedNameId = localizedNameId; Flags = flags;
    }
    public CommandMethodAttribute(string globalName) : this(null, globalName, globalName, CommandFlags.Modal) { }
    public string GroupName { get; }
    public string GlobalName { get; }
    public string LocalizedNameId { get; }
    public CommandFlags Flags { get; }
  }
}

namespace Autodesk.AdvanceSteel.DocumentManagement
{
  using Autodesk.AutoCAD.ApplicationServices;

  /// <summary>The current drawing as the steel-modelling host sees it.</summary>
  public partial class Document
  {
    internal Document(Autodesk.AutoCAD.ApplicationServices.Document cadDoc) { CadDocument = cadDoc; }
    public Autodesk.AutoCAD.ApplicationServices.Document CadDocument { get; }
  }

  public static partial class DocumentManager
  {
    private static int _locks;
    public static Document GetCurrentDocument() => new Document(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument);
    public static bool LockCurrentDocument() { _locks++; return true; }
    public static void UnlockCurrentDocument() { if (_locks > 0) _locks--; }
    public static bool IsLocked => _locks > 0;
  }

  public static class CADDocumentManager
  {
    /// <summary>The platform's drawing database of the current document.</summary>
    public static Autodesk.AutoCAD.DatabaseServices.Database GetCurrentDwg()
      => Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
  }

  /// <summary>Holds the document lock for the time of a using block.</summary>
  public sealed partial class DocumentAccess : IDisposable
  {
    public DocumentAccess(Document doc, bool readOnly) { DocumentManager.LockCurrentDocument(); }
    public void Dispose() { DocumentManager.UnlockCurrentDocument(); }
  }
}
