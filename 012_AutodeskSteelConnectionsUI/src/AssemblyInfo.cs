using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Autodesk.SteelConnectionsUI.Tests")]
