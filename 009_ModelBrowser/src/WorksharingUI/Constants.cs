namespace ModelBrowser.WorksharingUI
{
    /// <summary>
    /// Keys used to store external service information on a docking view.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// User create docking view with these values to maintain extra external service information (eg. Doc ID, Folder ID)
        /// </summary>
        public static readonly string ExternalServicesHubId = "hubId";
        public static readonly string ExternalServicesRegion = "region";
        public static readonly string ExternalServicesFolderId = "folderId";
        public static readonly string ForgeDm = "ForgeDm";
    }
}
