using UIFrameworkServices;

namespace ModelBrowser.ExternalEvents
{
    /// <summary>Journals the state of the collaboration start-up steps.</summary>
    public static class JournalUtils
    {
        public static void JournalInitializationStatus(string step, string status)
        {
            JournalService.outputComment("Collaboration initialization: " + step + ": " + status);
        }
    }
}
