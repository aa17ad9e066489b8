// Stand-in for the host's add-in journaling client: JournalWriter, which writes comments into the
// host's journal (here: the trace listeners, one line each).

namespace AddInJournalClient
{
    public static class JournalWriter
    {
        public static void WriteComment(string comment)
        {
            System.Diagnostics.Trace.WriteLine("' " + comment);
        }
    }
}
