// Stand-in for the host's journal as its own UI libraries reach it: comments written here go to the
// same journal as the add-ins' (HostUser.Journal), which the host program prints.
namespace Autodesk.Revit.HostStandIn
{
    public static class HostJournal
    {
        public static void Write(string comment) => HostUser.WriteJournal(comment);
    }
}
