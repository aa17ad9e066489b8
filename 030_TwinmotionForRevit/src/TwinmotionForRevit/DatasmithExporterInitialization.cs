/*
 * Decides whether the Datasmith exporter may be initialized by reading named option flags through
 * DatasmithRevitExporterOptions, checking GPU memory, and finding the engine directory in the
 * machine registry. GetRevitEngineDirLocation returns null when the skip option is set, when the
 * registry value is missing or empty, or when any of four required directories is absent. Each of
 * these cases writes a journal line through TwinmotionApplication. Callers treat a null or empty
 * result as "do not initialize". HasValidGPUDriver lets an override option bypass the memory
 * check.
 */
using Autodesk.Revit.DB;
using Microsoft.Win32;
using DatasmithRevitExporter;

namespace TwinmotionForRevit
{
    static public class DatasmithExporterInitialization
    {
        // Warning!
        // Before make any changes to this code make sure
        // there are no changes to the datasmith exporter code on how it's initialized

        static private bool SkipDatasmithRevitExporterInitialization
        {
            // The option is read again on every access and never cached, so a change to the option
            // takes effect on the next call.
            get { return DatasmithRevitExporterOptions.IsOptionSet("SkipDatasmithRevitExporterInitialization"); }
        }

        static private bool IgnoreGPUCompatibilityCheckForDatasmithRevitExporterInitialization
        {
            get { return DatasmithRevitExporterOptions.IsOptionSet("IgnoreGPUCompatibilityCheckForDatasmithRevitExporterInitialization"); }
        }

        static public bool EnableDatasmithInitializationOnStartup
        {
            get { return DatasmithRevitExporterOptions.IsOptionSet("EnableDatasmithInitializationOnStartup"); }
        }

        static public bool EnableDatasmithRevitExporterVerboseLogging 
        { 
            get { return DatasmithRevitExporterOptions.IsOptionSet("EnableDatasmithRevitExporterVerboseLogging"); }  
        }

        static public string GetRevitEngineDirLocation()
        {
            // The skip option is checked first, so the registry and the file system are not
            // touched when it is set.
            if (SkipDatasmithRevitExporterInitialization)
            {
                TwinmotionApplication.WriteInitializationComment("Skipping initialization (SkipDatasmithRevitExporterInitialization is set).");
                return null;
            }
            return FetchRevitEngineDirLocation();
        }

        static public bool HasValidGPUDriver()
        {
            // The override is tested before IsGPUMemoryEnough, so the memory check does not run at
            // all when the override is set.
            if (IgnoreGPUCompatibilityCheckForDatasmithRevitExporterInitialization)
            {
                TwinmotionApplication.WriteInitializationComment("Forcing initialization (IgnoreGPUCompatibilityCheckForDatasmithRevitExporterInitialization is set).");
                return true;
            }

            if (DatasmithRevitExporterHelper.IsGPUMemoryEnough())
            {
                TwinmotionApplication.WriteInitializationComment("GPU Check passed.");
                return true;
            }

            TwinmotionApplication.WriteInitializationComment("Hardware configuration does not meet the Datasmith requirements.");
            return false;
        }

        static private string FetchRevitEngineDirLocation()
        {
            // OpenSubKey gives null when the key does not exist, and the null-conditional on the
            // next line turns that into a null value instead of an exception.
            using (var key = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\EpicGames\Unreal Engine"))
            {
                // The `as string` cast makes a value of any other registry type null, so it is
                // handled the same way as a missing value.
                string revitEngineInstallDir = key?.GetValue("RevitEngineDir") as string;
                if (string.IsNullOrEmpty(revitEngineInstallDir))
                {
                    TwinmotionApplication.WriteInitializationComment("Skipping initialization because RevitEngineDir registry was not found.");
                    return null;
                }

                // The root and its Binaries, Content and Shaders subfolders must all exist before
                // the root is returned.
                string[] directoriesToCheck = {
                revitEngineInstallDir,
                System.IO.Path.Combine(revitEngineInstallDir, "Binaries"),
                System.IO.Path.Combine(revitEngineInstallDir, "Content"),
                System.IO.Path.Combine(revitEngineInstallDir, "Shaders")};

                // The loop stops at the first missing directory, so only that path is logged.
                foreach (string dir in directoriesToCheck)
                {
                    if (!ValidateDirectoryExists(dir))
                        return null;
                }

                return revitEngineInstallDir;
            }
        }

        /// <summary>
        /// Logs the missing path before returning false, so the caller only has to return null.
        /// </summary>
        static private bool ValidateDirectoryExists(string dir)
        {
            if (!System.IO.Directory.Exists(dir))
            {
                TwinmotionApplication.WriteInitializationComment("Skipping initialization because the directory '" + dir + "' was not found.");
                return false;
            }

            return true;
        }
    }
}
