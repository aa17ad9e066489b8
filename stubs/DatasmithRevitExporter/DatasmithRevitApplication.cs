// Stand-in for the exporter library's application: initialised from the engine's install folder;
// keeps the messages of the exports and the folder the direct links write to.
using System.Collections.Generic;
using System.IO;

namespace DatasmithRevitExporter
{
    public static class DatasmithRevitApplication
    {
        internal static string EngineDir { get; private set; }
        internal static List<string> Messages { get; } = new List<string>();

        /// <summary>The direct links' scenes go to the engine's Saved/DirectLink folder.</summary>
        internal static string DirectLinkFolder => Path.Combine(EngineDir, "Saved", "DirectLink");

        public static bool InitializeDatasmith(string engineDir)
        {
            if (!Directory.Exists(Path.Combine(engineDir, "Binaries")))
                return false;
            EngineDir = engineDir;
            Directory.CreateDirectory(DirectLinkFolder);
            return true;
        }

        public static void Shutdown()
        {
            FDocument.DestroyAll();
            EngineDir = null;
        }
    }
}
