// Stand-in for the host UI framework's journal service: comments and ribbon events go to the host's
// journal; a journal file plays back only when the host program says so.
using Autodesk.Revit.HostStandIn;

namespace UIFrameworkServices
{
    public static class JournalService
    {
        /// <summary>Set by the host program while it plays a journal file back.</summary>
        public static bool IsPlaying { get; set; }

        public static bool filePlaying() => IsPlaying;

        public static void outputComment(string comment) => HostJournal.Write(comment);

        /// <summary>Journals a ribbon event; played back through UIFramework.JournalRibbonEvent.</summary>
        public static void journalRibbonEvent(string eventString) => HostJournal.Write("Jrn.RibbonEvent \"" + eventString + "\"");
    }
}
