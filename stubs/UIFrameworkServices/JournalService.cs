// Stand-in for the host UI framework's journal service: comments and ribbon events go to the host's
// journal; the stand-in host plays no journal files back.
using Autodesk.Revit.HostStandIn;

namespace UIFrameworkServices
{
    public static class JournalService
    {
        public static bool filePlaying() => false;

        public static void outputComment(string comment) => HostJournal.Write(comment);

        /// <summary>Journals a ribbon event; played back through UIFramework.JournalRibbonEvent.</summary>
        public static void journalRibbonEvent(string eventString) => HostJournal.Write("Jrn.RibbonEvent \"" + eventString + "\"");
    }
}
