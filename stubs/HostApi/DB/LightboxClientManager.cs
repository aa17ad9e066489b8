// Stand-in for the host's LightboxClientManager: graphics updates that add-ins request for
// elements; the host notes them in its journal.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class LightboxClientManager
    {
        private static readonly LightboxClientManager s_instance = new LightboxClientManager();

        private LightboxClientManager() { }

        public static LightboxClientManager GetInstance() => s_instance;

        public void RequestGraphicalUpdateForElements(Document document, ISet<ElementId> elementIds) =>
            Autodesk.Revit.HostStandIn.HostUser.WriteJournal("Graphics update of " + document.Title + ": " + string.Join(", ", elementIds.Select(i => i.ToString())));
    }
}
