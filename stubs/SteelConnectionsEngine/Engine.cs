// Stand-in for the steel connections' design engine (the connection database library, its
// visual forms and its mapping to the host's elements): only what the add-in's copy / paste
// calls, the paste utility (a no-op) and the id-mapping event arguments; the other namespaces the add-in
// imports hold nothing it calls.
using System;
using System.Collections.Generic;

namespace Autodesk.SteelDBLib.DBUtils
{
    /// <summary>The GUIDs of the copied steel objects to the GUIDs of their pasted copies.</summary>
    public class IdMappingEventArgs : EventArgs
    {
        public IdMappingEventArgs(Dictionary<Guid, Guid> uidMapping) { UidMapping = uidMapping; }
        public Dictionary<Guid, Guid> UidMapping { get; }
    }

    /// <summary>Pastes steel objects. The design engine's own re-parenting of the pasted objects
    /// is not stood in for: after the host replaced the dummy parents there is nothing left here.</summary>
    public class PasteDbUtl
    {
        public void AfterReplaceDummyParents(Autodesk.Revit.DB.Document targetDoc) { }
    }
}

namespace Autodesk.Connection.Visual
{
    /// <summary>A view of the connection's visual form (named by the add-in, not called).</summary>
    public class View { }
    public class Form { }
}

namespace Autodesk.SteelConnections.DataLayer.AbstractDatabase { internal static class NamespaceAnchor { } }
namespace Autodesk.SteelConnections.DataLayer.SteelDatabase { internal static class NamespaceAnchor { } }
namespace Autodesk.SteelDBLib.Optimization { internal static class NamespaceAnchor { } }
namespace Autodesk.SteelConnectionsRevitMapping.SteelConnections { internal static class NamespaceAnchor { } }
namespace Autodesk.SteelConnectionsRevitMapping.SteelConnectionsMapping { internal static class NamespaceAnchor { } }
