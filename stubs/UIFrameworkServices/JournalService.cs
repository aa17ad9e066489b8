// Stand-in for the host UI framework's JournalService: comments go to the host's journal.
namespace UIFrameworkServices
{
    public static class JournalService
    {
        public static void outputComment(string comment) => Autodesk.Revit.HostStandIn.HostUser.WriteJournal(comment);
    }
}
