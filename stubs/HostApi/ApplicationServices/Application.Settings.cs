// Stand-in for the host's settings file and session facts as the home screen reads them: settings by
// section and entry (kept for the session), preview release (none), the cloud collaboration module (shipped; its cloud calls need a
// signed-in, entitled user), cloud model lookup (no cloud service reachable) and the user's settings.
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        private static readonly Dictionary<string, string> s_settings = new Dictionary<string, string>();

        public static string ReadRevitIniString(string section, string entry) =>
            s_settings.TryGetValue(section + "/" + entry, out string value) ? value : ReadIniFile(section, entry);

        public static int ReadRevitIniInteger(string section, string entry, int defaultValue) =>
            int.TryParse(ReadRevitIniString(section, entry), out int value) ? value : defaultValue;

        public static void WriteRevitIniString(string section, string entry, string value) => s_settings[section + "/" + entry] = value;

        public static bool IsPreviewRelease() => false;

        public static bool IsCloudCollaborationAddonLoaded() => true;

        /// <summary>The guids of a cloud model found by its folder and name: none without the cloud service.</summary>
        public static IDictionary<string, string> GetCloudGUIDsByCloudModelInfo(string region, string projectId, string folderId, string modelName) =>
            new Dictionary<string, string>();

        public static void ValidateUserConfigurationSettings(bool showUI)
        {
            if (string.IsNullOrEmpty(System.Environment.UserName))
                throw new Exceptions.InvalidOperationException("The user name is not set.");
        }
    }
}
