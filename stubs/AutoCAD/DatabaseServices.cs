// Stand-in for the CAD platform's working database (the one commands act on) and the disposal of
// a drawing database, as the steel-connections add-in's copy / paste uses them.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
  public partial class Database : IDisposable
  {
    public bool IsDisposed { get; private set; }
    public void Dispose() => IsDisposed = true;
  }

  public static class HostApplicationServices
  {
    /// <summary>The database commands work on; the active document's unless set.</summary>
    private static Database _working;
    public static Database WorkingDatabase
    {
      get => _working ?? Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
      set => _working = value;
    }
  }
}
