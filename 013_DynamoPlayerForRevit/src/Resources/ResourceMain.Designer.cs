// The player add-in's strings (ResourceMain.resx beside this file).
namespace DynamoPlayerForRevit.Resources
{
    using System.Globalization;
    using System.Resources;

    internal class ResourceMain
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("DynamoPlayerForRevit.Resources.ResourceMain", typeof(ResourceMain).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string DynamoPlayer => ResourceManager.GetString("DynamoPlayer", Culture);

        internal static string DynamoPlayerSteelConnections => ResourceManager.GetString("DynamoPlayerSteelConnections", Culture);

        internal static string DynamoPlayerAnalyticalAutomation => ResourceManager.GetString("DynamoPlayerAnalyticalAutomation", Culture);

        internal static string Unsaved => ResourceManager.GetString("Unsaved", Culture);
    }
}
