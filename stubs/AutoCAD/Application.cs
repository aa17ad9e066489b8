// Stand-in for the CAD platform under the steel-modelling host: its application object, documents
// and drawing database. The steel-modelling host's stand-in fills the drawing; this part only keeps
// the document, its file name and the system variables read from it.
using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.AutoCAD.DatabaseServices
{
  public enum DwgVersion { Current = 0, Newest = 0 }

  public partial class Database
  {
    public string Filename { get; internal set; } = "Drawing1.dwg";

    /// <summary>Saving gives the drawing its new file name (the objects stay with the steel-modelling host).</summary>
    public void SaveAs(string fileName, DwgVersion version)
    {
      Filename = fileName;
    }
  }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
  using Autodesk.AutoCAD.DatabaseServices;
  using Autodesk.AutoCAD.EditorInput;

  public class Document
  {
    internal Document(string name) { Database = new Database { Filename = name }; }
    public Database Database { get; }
    public Editor Editor { get; } = new Editor();
    public string Name => Database.Filename;

    /// <summary>Command lines sent to the document; the host runs them when the current command has ended.</summary>
    public static Queue<string> PendingCommands { get; } = new Queue<string>();

    public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
      => PendingCommands.Enqueue(command);
    public void CloseAndDiscard() { Core.Application.DocumentManager.Close(this); }
  }

  public class DocumentCollection
  {
    private readonly List<Document> _docs = new List<Document>();
    private int _count;

    public Document MdiActiveDocument { get; private set; }
    public Document CurrentDocument => MdiActiveDocument;

    public Document Add()
    {
      var doc = new Document("Drawing" + (++_count) + ".dwg");
      return Activate(doc);
    }

    public Document Open(string fileName, bool forReadOnly)
    {
      if (!File.Exists(fileName)) throw new FileNotFoundException("Drawing not found", fileName);
      return Activate(new Document(fileName));
    }

    private Document Activate(Document doc)
    {
      _docs.Add(doc);
      MdiActiveDocument = doc;
      return doc;
    }

    internal void Close(Document doc)
    {
      _docs.Remove(doc);
      MdiActiveDocument = _docs.Count > 0 ? _docs[_docs.Count - 1] : null;
    }
  }

  public static class Application
  {
    public static DocumentCollection DocumentManager => Core.Application.DocumentManager;
    public static object GetSystemVariable(string name) => Core.Application.GetSystemVariable(name);
  }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
  public static class Application
  {
    private static DocumentCollection _docs;

    /// <summary>The documents; the first access opens an empty drawing, as the platform starts with one.</summary>
    public static DocumentCollection DocumentManager
    {
      get
      {
        if (_docs == null) { _docs = new DocumentCollection(); _docs.Add(); }
        return _docs;
      }
    }

    /// <summary>DWGNAME and DWGPREFIX come from the active drawing's file name; other names are unknown.</summary>
    public static object GetSystemVariable(string name)
    {
      string file = DocumentManager.MdiActiveDocument?.Database.Filename ?? "";
      switch (name.ToUpperInvariant())
      {
        case "DWGNAME": return Path.GetFileName(file);
        case "DWGPREFIX":
          string dir = Path.GetDirectoryName(file);
          return string.IsNullOrEmpty(dir) ? "" : dir + Path.DirectorySeparatorChar;
        default: return null;
      }
    }
  }
}
