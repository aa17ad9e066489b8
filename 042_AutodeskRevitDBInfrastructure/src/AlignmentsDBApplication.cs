namespace Autodesk.Revit.DB.Infrastructure
{
    /// <summary>
    /// The alignments' start-up with the host: keeps the application so that the alignment code
    /// can write to the host's journal.
    /// </summary>
    public class AlignmentsDBApplication : IExternalDBApplication
    {
        private static Autodesk.Revit.ApplicationServices.ControlledApplication s_application;

        public ExternalDBApplicationResult OnStartup(Autodesk.Revit.ApplicationServices.ControlledApplication application)
        {
            s_application = application;
            return ExternalDBApplicationResult.Succeeded;
        }

        public ExternalDBApplicationResult OnShutdown(Autodesk.Revit.ApplicationServices.ControlledApplication application)
        {
            s_application = null;
            return ExternalDBApplicationResult.Succeeded;
        }

        /// <summary>
        /// Writes to the journal; before start-up (or after shut-down) there is no journal to write to.
        /// </summary>
        internal static void JournalComment(string comment)
        {
            s_application?.WriteJournalComment(comment, false);
        }
    }
}
