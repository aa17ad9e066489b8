/*
 * Reads the executor's application settings from its .exe.config file, which is opened lazily from
 * the executor assembly's location, and turns each key into a typed value with a fallback. Most
 * getters re-read the setting on every access. On a missing key or unparsable text they log at
 * Debug or Warn level and return a default, and the timeout getters also raise the value to at
 * least MIN_TIMEOUT. GetDynamoInstallationPath finds the Revit Core Engine folder by trying an
 * environment variable, then the RevitFolder setting, then the registry. Because the file is
 * opened on first use, ExecutorAssembly has an effect only if it is set before any setting is
 * read.
 */
using log4net;
using Microsoft.Win32;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Extensions;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// Configuration class.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Shared log4net logger for every getter. Failed reads of optional settings are logged at
        /// Debug, while a missing parallelism or size setting is logged at Warn.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(Config));

        /// <summary>
        /// Null until a caller assigns ExecutorAssembly; while it is null, the getter falls back to
        /// the entry assembly.
        /// </summary>
        private static Assembly executorAssembly = null;

        /// <summary>
        /// Get the Executor Assembly. If not set explicitly, this functions
        /// as GetEntryAssembly.
        /// </summary>
        public static Assembly ExecutorAssembly
        {
            get
            {
                return Config.executorAssembly ?? Assembly.GetEntryAssembly();
            }
            // Only changes which configuration file is opened if it is assigned before the Lazy in
            // config is first evaluated; after that, the opened file is kept for the life of the
            // process.
            set
            {
                Config.executorAssembly = value;
            }
        }

        static Config()
        {
            // Deferred so that the file is located from ExecutorAssembly at first use rather than
            // at type initialization. Lazy's default mode is thread-safe, so concurrent first
            // reads open the file once.
            config = new Lazy<System.Configuration.Configuration>(() =>
            {
                string execonfigname = ExecutorAssembly.Location;
                // OpenExeConfiguration takes the executable path and opens the matching .config
                // file beside it, e.g. Worker.exe gives Worker.exe.config.
                return ConfigurationManager.OpenExeConfiguration(execonfigname);
            });
        }

        /// <summary>
        /// Get the path to the local folder that contains installed Revit Core Engine.
        /// If the environment variable IsRunningRegression is set to 1 or
        /// RevitFolder exists in the executor's configuration, that path will be returned.
        /// If not, look for the installation path in registry.
        /// </summary>
        /// <param name="versionString">
        /// Revit version string in the form xxxx, e.g. 2014.
        /// </param>
        /// <returns>The local path for Revit Core Engine.</returns>
        public static string GetDynamoInstallationPath(string versionString)
        {
            // Check if running regression and take path from env variables in that case
            string RevitInstallationDirectory = null;
            // Only the exact string "1" turns on the regression override; "true" or "01" fall
            // through to the configuration file.
            string runningRegression = System.Environment.GetEnvironmentVariable("IsRunningRegression");
            if( runningRegression == "1")
            {
                RevitInstallationDirectory = System.Environment.GetEnvironmentVariable("RevitInstalledDirectory");
            }

            // Reached when not in regression mode, or when RevitInstalledDirectory is unset or
            // empty.
            if (String.IsNullOrEmpty(RevitInstallationDirectory))
            {
                try
                {
                    // For a missing RevitFolder key the indexer returns null and the .Value access
                    // throws; the catch turns that into null.
                    RevitInstallationDirectory = config.Value.AppSettings.Settings["RevitFolder"].Value;
                }
                catch
                {
                    RevitInstallationDirectory = null;
                }
            }

            // The registry is consulted both when nothing was found and when the found folder does
            // not exist on disk.
            if (string.IsNullOrEmpty(RevitInstallationDirectory) || !Directory.Exists(RevitInstallationDirectory))
            {
                // The registry lookup returns null unless its folder exists, so a configured but
                // missing path is kept and then reported by the error branch below.
                RevitInstallationDirectory = GetRevitInstallationPathFromRegistry(versionString) ?? RevitInstallationDirectory;
            }

            // These three branches only log. The returned value may still be null or a folder that
            // does not exist, so callers have to check it themselves.
            if (string.IsNullOrEmpty(RevitInstallationDirectory))
            {
                logger.Error("Revit Core Engine is not specified.");
            }
            else if (!Directory.Exists(RevitInstallationDirectory))
            {
                logger.Error("Specified Revit Core Engine does not exist: " + RevitInstallationDirectory);
            }
            else
            {
                logger.Info("Find Revit Core Engine at " + RevitInstallationDirectory);
            }
            return RevitInstallationDirectory;
        }

        /// <summary>
        /// Enable the TimeKeeper when start to run job
        /// </summary>
        public static bool TimeKeeperEnabled
        {
            get
            {
                bool isTimeKeeperEnabled;
                try
                {
                    // Boolean.Parse accepts only "True" or "False" in any letter case, with
                    // surrounding whitespace allowed. Text such as "1" or "yes" throws and falls
                    // back to false, as does a missing key.
                    isTimeKeeperEnabled = Boolean.Parse(config.Value.AppSettings.Settings["TimeKeeperEnabled"].Value);
                }
                catch
                {
                    isTimeKeeperEnabled = false;
                    logger.DebugFormat("Failed to read configuration variable: TimeKeeperEnabled. Default to {0}", isTimeKeeperEnabled);
                }
                return isTimeKeeperEnabled;
            }
        }

        /// <summary>
        /// Like every timeout getter below, parses an integer and raises it to at least
        /// MIN_TIMEOUT. For example, "30" yields 60 and "300" yields 300, while a missing key,
        /// non-numeric text or an overflowing number also yields 60.
        /// </summary>
        public static int JobTimeout
        {
            get
            {
                int jobTmt;
                try
                {
                    jobTmt = Math.Max(MIN_TIMEOUT, Int32.Parse(config.Value.AppSettings.Settings["JobTimeout"].Value));
                }
                catch
                {
                    jobTmt = MIN_TIMEOUT;
                    logger.DebugFormat("Failed to read configuration variable: JobTimeout. Default to {0}", jobTmt);
                }
                return jobTmt;
            }
        }
        /// <summary>
        /// Same clamp-and-default rule as JobTimeout, read from the OpenFileTimeout key.
        /// </summary>
        public static int OpenFileTimeout
        {
            get
            {
                int curTmt;
                try
                {
                    curTmt = Math.Max(MIN_TIMEOUT, Int32.Parse(config.Value.AppSettings.Settings["OpenFileTimeout"].Value));
                }
                catch
                {
                    curTmt = MIN_TIMEOUT;
                    logger.DebugFormat("Failed to read configuration variable: OpenFileTimeout. Default to {0}", curTmt);
                }
                return curTmt;
            }
        }
        /// <summary>
        /// Same clamp-and-default rule, read from CreateInitialBubbleTimeout.
        /// </summary>
        public static int CreateInitialBubbleTimeout
        {
            get
            {
                int curTmt;
                try
                {
                    curTmt = Math.Max(MIN_TIMEOUT, Int32.Parse(config.Value.AppSettings.Settings["CreateInitialBubbleTimeout"].Value));
                }
                catch
                {
                    curTmt = MIN_TIMEOUT;
                    logger.DebugFormat("Failed to read configuration variable: CreateInitialBubbleTimeout. Default to {0}", curTmt);
                }
                return curTmt;
            }
        }
        /// <summary>
        /// Same clamp-and-default rule, read from ExportPngTimeout.
        /// </summary>
        public static int ExportPngTimeout
        {
            get
            {
                int curTmt;
                try
                {
                    curTmt = Math.Max(MIN_TIMEOUT, Int32.Parse(config.Value.AppSettings.Settings["ExportPngTimeout"].Value));
                }
                catch
                {
                    curTmt = MIN_TIMEOUT;
                    logger.DebugFormat("Failed to read configuration variable: ExportPngTimeout. Default to {0}", curTmt);
                }
                return curTmt;
            }
        }
        /// <summary>
        /// Same clamp-and-default rule, read from ExportSvfTimeout.
        /// </summary>
        public static int ExportSvfTimeout
        {
            get
            {
                int curTmt;
                try
                {
                    curTmt = Math.Max(MIN_TIMEOUT, Int32.Parse(config.Value.AppSettings.Settings["ExportSvfTimeout"].Value));
                }
                catch
                {
                    curTmt = MIN_TIMEOUT;
                    logger.DebugFormat("Failed to read configuration variable: ExportSvfTimeout. Default to {0}", curTmt);
                }
                return curTmt;
            }
        }

        /// <summary>
        /// Same clamp-and-default rule, read from Export2DViewTimeout.
        /// </summary>
        public static int Export2DViewTimeout
        {
            get
            {
                int curTmt;
                try
                {
                    curTmt = Math.Max(MIN_TIMEOUT, Int32.Parse(config.Value.AppSettings.Settings["Export2DViewTimeout"].Value));
                }
                catch
                {
                    curTmt = MIN_TIMEOUT;
                    logger.DebugFormat("Failed to read configuration variable: Export2DViewTimeout. Default to {0}", curTmt);
                }
                return curTmt;
            }
        }

        /// <summary>
        /// Enable FDX Logging
        /// </summary>
        public static bool EnableFdxLog
        {
            get
            {
                // Initialized before the try, so the catch can log the default that it keeps.
                bool isFdxLogEnabled = false;
                try
                {
                    isFdxLogEnabled = Boolean.Parse(config.Value.AppSettings.Settings["EnableFdxLog"].Value);
                }
                catch
                {
                    logger.DebugFormat("Failed to read configuration variable: EnableFdxLog. Default to {0}", isFdxLogEnabled);
                }
                return isFdxLogEnabled;
            }
        }

        /// <summary>
        /// Same clamp-and-default rule, read from ExportPropertyDbToUrnTimeout.
        /// </summary>
        public static int ExportPropertyDbToUrnTimeout
        {
            get
            {
                int curTmt;
                try
                {
                    curTmt = Math.Max(MIN_TIMEOUT, Int32.Parse(config.Value.AppSettings.Settings["ExportPropertyDbToUrnTimeout"].Value));
                }
                catch
                {
                    curTmt = MIN_TIMEOUT;
                    logger.DebugFormat("Failed to read configuration variable: ExportPropertyDbToUrnTimeout. Default to {0}", curTmt);
                }
                return curTmt;
            }
        }

        /// <summary>
        /// Same clamp-and-default rule, read from CloseFileTimeout.
        /// </summary>
        public static int CloseFileTimeout
        {
            get
            {

                int closeTmt;
                try
                {
                    closeTmt = Math.Max(MIN_TIMEOUT, Int32.Parse(config.Value.AppSettings.Settings["CloseFileTimeout"].Value));
                }
                catch
                {
                    closeTmt = MIN_TIMEOUT;
                    logger.DebugFormat("Failed to read configuration variable: CloseFileTimeout. Default to {0}", closeTmt);
                }
                return closeTmt;
            }
        }

        /// <summary>
        /// Same clamp-and-default rule, read from ExportViewportTimeout.
        /// </summary>
        public static int ExportViewportTimeout
        {
            get
            {

                int exportTmt;
                try
                {
                    exportTmt = Math.Max(MIN_TIMEOUT, Int32.Parse(config.Value.AppSettings.Settings["ExportViewportTimeout"].Value));
                }
                catch
                {
                    exportTmt = MIN_TIMEOUT;
                    logger.DebugFormat("Failed to read configuration variable: ExportViewportTimeout. Default to {0}", exportTmt);
                }
                return exportTmt;
            }
        }

        /// <summary>
        /// Enable the WER when Revit crashes.
        /// This configuration is only for server to decide whether to enable WER support.
        /// Revit itself will not read this configuration.
        /// </summary>
        public static bool WerEnabled
        {
            get
            {
                bool isEnabled;
                try
                {
                    isEnabled = Boolean.Parse(config.Value.AppSettings.Settings["WerEnabled"].Value);
                }
                catch
                {
                    isEnabled = false;
                    logger.DebugFormat("Failed to read configuration variable: WerEnabled. Default to {0}", isEnabled);
                }
                return isEnabled;
            }
        }


        /// <summary>
        /// Parsed like WerEnabled: a missing key or anything Boolean.Parse rejects gives false.
        /// </summary>
        public static bool ResumeOnError
        {
            get
            {
                bool isEnabled;
                try
                {
                    isEnabled = Boolean.Parse(config.Value.AppSettings.Settings["ResumeOnError"].Value);
                }
                catch
                {
                    isEnabled = false;
                    logger.DebugFormat("Failed to read configuration variable: ResumeOnError. Default to {0}", isEnabled);
                }
                return isEnabled;
            }
        }

        public static int SvfGeometryPackSize
        {
            get
            {
                // Starts at ConvertionOptions.DEFAULT_SVF_GEOMETRYPACK_SIZE (65535) and is
                // replaced only on a successful parse. Unlike the timeouts there is no lower
                // bound, so "0" or a negative number is returned as is.
                int packSize = ConvertionOptions.DEFAULT_SVF_GEOMETRYPACK_SIZE;
                try
                {
                    packSize = Int32.Parse(config.Value.AppSettings.Settings["SvfGeometryPackSize"].Value);
                }
                catch
                {
                    logger.DebugFormat("Failed to read configuration variable: SvfGeometryPackSize. Default to {0}", packSize);
                }
                return packSize;
            }
        }

        public static bool ExportInstanceofAttribute
        {
            get
            {
                // The default from ConvertionOptions.DEFAULT_EXPORTINSTANCEOF (false) survives
                // only when the key is missing or its text is not a Boolean.
                bool isEnabled = ConvertionOptions.DEFAULT_EXPORTINSTANCEOF;
                try
                {
                    isEnabled = Boolean.Parse(config.Value.AppSettings.Settings["ExportInstanceofAttribute"].Value);
                }
                catch
                {
                    logger.DebugFormat("Failed to read configuration variable: ExportInstanceofAttribute. Default to {0}", isEnabled);
                }
                return isEnabled;
            }
        }

        public static string RasterQualityType2D
        {
            get
            {
                string type2D = ConvertionOptions.DEFAULT_RASTERQUALITYTYPE2D;
                try
                {
                    // Any value that is present is returned without checks, even an empty string;
                    // only a missing key leaves the "Presentation" default.
                    type2D = config.Value.AppSettings.Settings["RasterQualityType2D"].Value;
                }
                catch
                {
                    logger.DebugFormat("Failed to read configuration variable: RasterQualityType2D. Default to {0}", type2D);
                }
                return type2D;
            }
        }

        // The sub code is used to dump Revit installation path from registry, since
        // the Revit Core Dll(RevitAPI.dll) use the .Net 3.5 and our task worker is 
        // 4.0+, which means we have no corresponding RevitAPI.dll in current design.
        private static string GetRevitInstallationPathFromRegistry(string versionString = "2014")
        {
            // Only the text before the first dot is used, so "2023.1" becomes "2023".
            var revitVersion = versionString.Split('.')[0];
            string revitpath = null;
            try
            {
                RegistryKey subKey = null;
                // Convert.ToInt32 throws on non-numeric text, which lands in the catch and leaves
                // revitpath null. From 2022 on, the key is the year directly under RevitEngine;
                // earlier years read a subkey below that year.
                if (Convert.ToInt32(revitVersion) >= 2022)
                {
                    subKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Autodesk\\RevitEngine\\" + revitVersion);
                }
                else
                {
                    subKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Autodesk\\RevitEngine\\" + revitVersion + "\\" + @"\RX-01:0000");
                }
                // OpenSubKey returns null when the key is absent, so the path stays null without
                // an exception.
                if (subKey != null)
                {
                    // If InstallationLocation is absent, the value is null and Path.Combine throws
                    // ArgumentNullException, which the catch logs.
                    revitpath = (string)subKey.GetValue("InstallationLocation");
                    // Appends Rx to the installation location, e.g. D:\Engine becomes
                    // D:\Engine\Rx.
                    revitpath = Path.Combine(revitpath, "Rx");
                }
            }
            catch (Exception e)
            {
                logger.Error("Failed to read Dynamo path from Registry.", e);
            }
            // Directory.Exists returns false for null, so every failure above, as well as a key
            // that points at a missing folder, ends with null.
            if (!Directory.Exists(revitpath))
            {
                return null;
            }
            return revitpath;
        }

        /// <summary>
        /// Builds a per-executor scratch folder by appending the executor assembly's simple name to
        /// TempRoot if that key exists, otherwise to the system temp path. For example, TempRoot
        /// D:\Scratch and assembly Worker give D:\Scratch\Worker. The folder is not created here.
        /// </summary>
        public static string TempRoot
        {
            get
            {
                string executorName = ExecutorAssembly.GetName().Name;

                // If TempRoot config is not set, take the default path
                if (config.Value.AppSettings.Settings.AllKeys.Contains("TempRoot"))
                {
                    // A TempRoot key that is present but empty yields just the assembly name,
                    // which is a path relative to the current directory.
                    return Path.Combine(config.Value.AppSettings.Settings["TempRoot"].Value, executorName);
                }
                return Path.Combine(Path.GetTempPath(), executorName);
            }
        }

        /// <summary>
        /// Uses TryParse instead of catching exceptions. A parsed value is returned without bounds,
        /// so 0 or a negative number passes through. A missing key or bad text logs a warning
        /// naming the config file and returns DEFAULT_MAX_PARALLELISM (4).
        /// </summary>
        public static int MaxParallelism
        {
            get
            {
                string settingKey = "MaxParallelism";
                int maxParallelism;
                if (config.Value.AppSettings.Settings.AllKeys.Contains(settingKey)
                    && int.TryParse(config.Value.AppSettings.Settings[settingKey].Value, out maxParallelism))
                {
                    return maxParallelism;
                }

                logger.WarnFormat(
                    "Cannot find {0} in {1}, use default value {2}.",
                    settingKey,
                    config.Value.FilePath,
                    DEFAULT_MAX_PARALLELISM
                    );
                return DEFAULT_MAX_PARALLELISM;
            }
        }

        /// <summary>
        /// Same TryParse-or-default rule as MaxParallelism, but parsed as a long so that sizes
        /// beyond 2 GiB fit; falls back to DEFAULT_MULTI_PROCESS_FLOOR_FILE_SIZE.
        /// </summary>
        public static long MultiProcessFloorFileSize
        {
            get
            {
                string settingKey = "MultiProcessFloorFileSize";
                long val;
                if (config.Value.AppSettings.Settings.AllKeys.Contains(settingKey)
                    && long.TryParse(config.Value.AppSettings.Settings[settingKey].Value, out val))
                {
                    return val;
                }

                logger.WarnFormat(
                    "Cannot find {0} in {1}, use default value {2}.",
                    settingKey,
                    config.Value.FilePath,
                    DEFAULT_MULTI_PROCESS_FLOOR_FILE_SIZE
                    );
                return DEFAULT_MULTI_PROCESS_FLOOR_FILE_SIZE;
            }
        }

        /// <summary>
        /// Same TryParse-or-default rule, falling back to
        /// DEFAULT_MULTI_PROCESS_CEILING_TOTAL_FILES_SIZE.
        /// </summary>
        public static long MultiProcessCeilingTotalFilesSize
        {
            get
            {
                string settingKey = "MultiProcessCeilingTotalFilesSize";
                long val;
                if (config.Value.AppSettings.Settings.AllKeys.Contains(settingKey)
                    && long.TryParse(config.Value.AppSettings.Settings[settingKey].Value, out val))
                {
                    return val;
                }

                logger.WarnFormat(
                    "Cannot find {0} in {1}, use default value {2}.",
                    settingKey,
                    config.Value.FilePath,
                    DEFAULT_MULTI_PROCESS_CEILING_TOTAL_FILES_SIZE
                    );
                return DEFAULT_MULTI_PROCESS_CEILING_TOTAL_FILES_SIZE;
            }
        }


        /// <summary>Returns the earliest accessible file version.</summary>
        public static int EarliestRevitFileVersion
        {
            get
            {
                int earliestVersion;

                // The null-conditional turns a missing key into null, which TryParse rejects
                // without throwing, so both a missing and an invalid value give Int32.MaxValue.
                if (!int.TryParse(config.Value.AppSettings.Settings["EarliestRevitFileVersion"]?.Value, out earliestVersion))
                    earliestVersion = Int32.MaxValue;

                return earliestVersion;
            }
        }


        /// <summary>Returns the latest accessible file version.</summary>
        public static int LatestRevitFileVersion
        {
            get
            {
                int latestVersion;

                // Defaults to Int32.MinValue. With both version keys missing, no int v satisfies
                // EarliestRevitFileVersion <= v <= LatestRevitFileVersion.
                if (!int.TryParse(config.Value.AppSettings.Settings["LatestRevitFileVersion"]?.Value, out latestVersion))
                    latestVersion = Int32.MinValue;

                return latestVersion;
            }
        }


        /// <summary>
        /// Returns the exchange base url based on the stack namespace id.
        /// </summary>
        /// <param name="stackNamespaceId">The stack namespace id.</param>
        /// <returns>The FDX exchange base url.</returns>
        public static string FdxExchangeBaseUrl(StackNamespace stackNamespaceId)
        {
            Check.IsNotNull(stackNamespaceId, "stackNamespaceId");
            // The key is built per namespace, e.g. a namespace Value of "stg" reads
            // FdxExchangeBaseUrl.stg. There is no null-conditional here, so a missing key throws
            // NullReferenceException at .Value before the Check below runs.
            var fdxExchangeBaseUrl = config.Value.AppSettings.Settings["FdxExchangeBaseUrl." + stackNamespaceId.Value].Value;
            Check.IsNotNullOrWhitespace(fdxExchangeBaseUrl, "fdxExchangeBaseUrl");
            return fdxExchangeBaseUrl;
        }


        /// <summary>
        /// Returns the credential url based on the stack namespace id.
        /// </summary>
        /// <param name="stackNamespaceId">The stack namespace id.</param>
        /// <returns>The credential url.</returns>
        public static string CredentialUrl(StackNamespace stackNamespaceId)
        {
            Check.IsNotNull(stackNamespaceId, "stackNamespaceId");
            // The null-conditional lets a missing key reach the Check as null instead of throwing
            // at the lookup.
            var fdxExchangeBaseUrl = config.Value.AppSettings.Settings["CredentialUrl." + stackNamespaceId.Value]?.Value;
            Check.IsNotNullOrWhitespace(fdxExchangeBaseUrl, "credentialUrl");
            return fdxExchangeBaseUrl;
        }


        /// <summary>
        /// Returns the forge OAuth base url based on the stack namespace id.
        /// </summary>
        /// <param name="namespaceId">The stack namespace id.</param>
        /// <returns>The forge base url.</returns>
        public static string ForgeOAuthBaseUrl(StackNamespace namespaceId)
        {
            Check.IsNotNull(namespaceId, "namespaceId");
            // Uses the same per-namespace key scheme, e.g. ForgeOAuthBaseUrl.stg; as in
            // FdxExchangeBaseUrl, a missing key throws at .Value before the Check.
            var baseUrl = config.Value.AppSettings.Settings["ForgeOAuthBaseUrl." + namespaceId.Value].Value;
            Check.IsNotNullOrWhitespace(baseUrl, "forgeOAuthBaseUrl");
            return baseUrl;
        }


        /// <summary>
        /// Defaults to 30 and, unlike the timeouts, has no minimum, so any parsed integer,
        /// including 0, is returned.
        /// </summary>
        public static int ThresholdFor10000ElementsInSeconds
        {
            get
            {
                int tSeconds = 30;
                try
                {
                    tSeconds = Int32.Parse(config.Value.AppSettings.Settings["ThresholdFor10000ElementsInSeconds"].Value);
                }
                catch
                {
                    logger.DebugFormat("Failed to read configuration variable: ThresholdFor10000ElementsInSeconds. Default to {0}", tSeconds);
                }
                return tSeconds;
            }
        }


        #region Private Variables

        /// <summary>
        /// Assigned in the static constructor. Every getter goes through config.Value, so the first
        /// read of any setting opens the file and all later reads share it.
        /// </summary>
        private static readonly Lazy<System.Configuration.Configuration> config;

        /// <summary>
        /// Serves as both the lower bound and the fallback for every timeout getter.
        /// </summary>
        public static readonly int MIN_TIMEOUT = 60;

        /// <summary>
        /// Fallback for MaxParallelism, which AbstractParallelismProvider.Parallelism returns
        /// unless overridden.
        /// </summary>
        public static readonly int DEFAULT_MAX_PARALLELISM = 4;

        public static readonly long DEFAULT_MULTI_PROCESS_FLOOR_FILE_SIZE = 10485760L; // 10 * 1024 * 1024, i.e. 10MB

        public static readonly long DEFAULT_MULTI_PROCESS_CEILING_TOTAL_FILES_SIZE = 524288000L; // 500 * 1024 * 1024, i.e. 500MB

        #endregion
    }
}
