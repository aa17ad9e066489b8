// Stand-in for the host's analytics channel: the stand-in sends nothing anywhere; it writes each
// analytics event an add-in sends to the journal.
using Autodesk.ADPDesktopSDK.Facets;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class ControlledApplication
    {
        public void SendAdpData(AddInId addInId, Core core) =>
            HostStandIn.HostUser.WriteJournal("Analytics" + (addInId == null ? "" : " of " + addInId.GetAddInName()) + ": " + core);
    }
}
