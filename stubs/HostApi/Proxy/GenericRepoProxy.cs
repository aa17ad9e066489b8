// Stand-in for the host's GenericRepoProxy: the repository's pairs and a walk position.
using System.Collections.Generic;

namespace Autodesk.Revit.Proxy.DB
{
    public partial class GenericRepoProxy
    {
        public List<KeyValuePair<string, string>> Entries { get; set; } = new List<KeyValuePair<string, string>>();
        public int Position { get; set; } = -1;
    }

    public interface ICustomFieldPropertiesBase { }
}
