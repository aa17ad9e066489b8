// Stand-in for the host's in-house debug warnings: the host writes them to its journal.
namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public static void PostInHouseDbgWarn(string message, string owner, string date) =>
            Autodesk.Revit.HostStandIn.HostUser.WriteJournal("Debug warning: " + message + " (" + owner + ", " + date + ")");
    }
}
