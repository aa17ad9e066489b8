// Stand-in for the host's half of RevitCommandId: the host's command table. Host commands are
// named "ID_..." and add-in buttons "CustomCtrl_%..."; each name gets its number on first lookup.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public partial class RevitCommandId
    {
        private static readonly Dictionary<string, uint> s_commands = new Dictionary<string, uint>();

        public string Name => getProxyAsRevitCommandIdProxy().Name;
        public uint Id => getProxyAsRevitCommandIdProxy().Id;

        public static RevitCommandId LookupCommandId(string name)
        {
            if (string.IsNullOrEmpty(name) || !(name.StartsWith("ID_") || name.StartsWith("CustomCtrl_%")))
                return null;
            if (!s_commands.TryGetValue(name, out uint id))
                s_commands[name] = id = (uint)(s_commands.Count + 1);
            return new RevitCommandId(name, id);
        }

        public static RevitCommandId LookupPostableCommandId(PostableCommand postableCommand) =>
            LookupCommandId("ID_" + postableCommand.ToString().ToUpperInvariant());
    }
}
