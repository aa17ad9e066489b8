namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// Some general constants for the translation process.
    /// </summary>
    public static class ExtractorConstants
    {
        /// <summary>
        /// Name of the object IDs json gz file.
        /// </summary>
        public static string ObjectIdsJsonGz => "objects_ids.json.gz";
        
        /// <summary>
        /// Name of the bubble file.
        /// </summary>
        public static string BubbleName => "bubble.json";

        /// <summary>
        /// The GUID for the exchange client application
        /// </summary>
        public static string ClientApplicationGUID => "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// The name of the exchange client application
        /// </summary>
        public static string ClientApplicationName => "RevitExtractor";

        /// <summary>
        /// Client name.
        /// </summary>
        public static string ExtractorClientName => "RevitExtractor_Client";

        /// <summary>
        /// Client name including file extension (.exe).
        /// </summary>
        public static string ExtractorClientFullName => $"{ExtractorClientName}.exe";

        /// <summary>
        /// Vendor ID for the exchange client application
        /// </summary>
        public static string ClientApplicationVendorID => "jalranix";
        
        /// <summary>
        /// The vendor name.
        /// </summary>
        public static string Autodesk => "Autodesk";

        /// <summary>
        /// Root path for files sent by Autodesk 360.
        /// </summary>
        public static string A360Path => "A360://";

        /// <summary>
        /// Root path for files sent by BIM 360.
        /// </summary>
        public static string BIM360Path => "BIM 360://";

        /// <summary>
        /// Root path for files sent by Autodesk Construction Cloud.
        /// </summary>
        public static string ACCPath => "AUTODESK DOCS://";

        /// <summary>
        /// Root path for files not sent by Autodesk 360, BIM360 or ACC.
        /// </summary>
        public static string OtherPath => "Others";
        
    }
}
