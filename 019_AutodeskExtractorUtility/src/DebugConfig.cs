namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// Contains debug related configurations.
    /// </summary>
    public static class DebugConfig
    {
        /// <summary>
        /// When this boolean is true, it means the application is loaded to Revit's 
        /// CommandLineArgsRcpApp.exe application.
        /// The default value is false.
        /// </summary>
        public static bool DebugClient { get; set; }

        /// <summary>
        /// Sets DebugClient to false explicitly; the auto-property would default to false anyway.
        /// </summary>
        static DebugConfig()
        {
            DebugClient = false;
        }
    }
}
