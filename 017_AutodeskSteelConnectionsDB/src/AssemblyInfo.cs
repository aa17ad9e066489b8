using System.Runtime.CompilerServices;

// The UI add-in uses the database layer's internals (SCAssert, the change increments).
[assembly: InternalsVisibleTo("Autodesk.SteelConnectionsUI")]
[assembly: InternalsVisibleTo("Autodesk.SteelConnectionsDB.Tests")]
