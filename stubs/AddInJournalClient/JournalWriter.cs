// Stand-in for the add-in journal client's writer: comments go to the host's journal.
using Autodesk.Revit.HostStandIn;

namespace AddInJournalClient
{
    public static class JournalWriter
    {
        public static void WriteComment(string comment) => HostJournal.Write("' " + comment);

        /// <summary>Journals an action of a WPF control: its name, the action and its arguments.</summary>
        public static void WriteAction(string control, string action, string[] args) =>
            HostJournal.Write("Jrn.AddInEvent \"" + control + "\" \"" + action + "\" " + string.Join(" ", System.Array.ConvertAll(args, a => "\"" + a + "\"")));
    }
}
