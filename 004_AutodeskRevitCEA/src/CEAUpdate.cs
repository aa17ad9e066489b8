/*
 * Checks a web service for the newest CEA version, then downloads it as a zip and unpacks it into
 * a local cache folder. GetLatestCeaVersion asks the version service. CEAUpdateAsync compares that
 * answer with the local version and, when they differ, backs up settingResult.xml, names a
 * timestamped zip and calls DownloadFilesFromServer, which looks up the download URL and starts a
 * WebClient transfer. CEAUpdateSync skips the version check and waits until its
 * CEAUpdateCallbackWrappers instance reports completion. The three public static methods catch
 * every exception and report it through the ref errorInfo string, rewritten by ErrorReporter as
 * "#index|type|code|message".
 */
using System;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Threading;
using System.Web.Services;
using System.Diagnostics;
using System.Globalization;
using Autodesk.Revit.CEA.CEAUpdateService;
using Autodesk.Revit.CEA.Properties;

namespace Autodesk.Revit.CEA
{
    public class CEAUpdate
    {
        /// <summary>
        /// Matches DownloadFilesFromServer exactly so it can run through BeginInvoke/EndInvoke; the
        /// ref errorInfo parameter is how EndInvoke hands the service's error text back to the
        /// caller.
        /// </summary>
        private delegate void Delegate_DownloadFilesFromServer(string gbsServerURL, string accessToken, string versionIdentifier,
            string zipfileName, AsyncCompletedEventHandler DownloadCompletedCallBack,
            DownloadProgressChangedEventHandler DownloadProgressChangedCallback, ref string errorInfo);

        private static bool isDownloadingCompleted = false;

        public CEAUpdate()
        { }

        /// <summary>
        /// Returns the server's version string, or "" with errorInfo set to a reporter string when
        /// the call or its checks fail.
        /// </summary>
        public static string GetLatestCeaVersion(string gbsServerURL, string accessToken, 
           string hostAppID, string localeID, ref string errorInfo)
        {
            try
            {
                var userService = new CEAUpdateService.BasicHttpBinding_IGBS_oGetLatestCeaVersion();
                // Replaces the default address that the proxy constructor reads from the
                // application settings, so the caller's server is the one queried.
                userService.Url = gbsServerURL;

                string retStr = userService.GBS_oGetLatestCeaVersion(accessToken, hostAppID, 
                    localeID, ref errorInfo);
                // Throws ServerInvalidTokenException when errorInfo starts with -1 or -2; the
                // catch below turns that into an errorInfo beginning "#2|".
                CheckReturnedValue(ref errorInfo);
                if (errorInfo.Length > 0)
                {
                    throw new ServerException(errorInfo);
                }
                return retStr;

            }
            catch (Exception exc)
            {
                // For a ServerException raised here, errorInfo becomes "#1|<exception
                // type>|GetLatestCeaVersion|<service error text>".
                errorInfo = new ErrorReporter(exc, "GetLatestCeaVersion").ToString();
                return "";
            }
        }

        /// <summary>
        /// Download CEA Files
        /// </summary>
        public static bool CEAUpdateSync(string gbsServerURL, string accessToken, string versionIdentifier,
            string CEASaveLocation, 
            CEADownloadCompletedHandler downloadCompletedCallBack, 
            CEADownloadProgressChangedHandler downloadProgressChangedCallback, 
            ref string errorInfo)
        {
            try
            {
                // settinig result
                BackupSettingResults(CEASaveLocation);

                // naming zip file
                string strSaveZipFileName = CEASaveLocation + Path.DirectorySeparatorChar + 
                    "CEABackup_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";

                // Holds the zip path and the cache folder so the completion handler can extract
                // the archive, and exposes the IsUpdateCompleted flag that the loop below polls.
                CEAUpdateCallbackWrappers callbacks = new CEAUpdateCallbackWrappers(strSaveZipFileName, 
                    CEASaveLocation, downloadCompletedCallBack, downloadProgressChangedCallback);

                AsyncCompletedEventHandler DownloadCompletedCallBack =
                    new AsyncCompletedEventHandler(callbacks.MyAsyncCompletedEventHandler);

                DownloadProgressChangedEventHandler DownloadProgressChangedCallback =
                    new DownloadProgressChangedEventHandler(callbacks.MyDownloadProgressChangedEventHandler);

                // must invoke download files method asynchronously to avoid downloading callback timeout
                Delegate_DownloadFilesFromServer downloadFileMethod = DownloadFilesFromServer;
                IAsyncResult iar = downloadFileMethod.BeginInvoke(gbsServerURL, accessToken,
                    versionIdentifier, strSaveZipFileName, DownloadCompletedCallBack,
                    DownloadProgressChangedCallback, ref errorInfo, null, null);
                // EndInvoke blocks until DownloadFilesFromServer returns, which is once the
                // WebClient transfer has been started, not once it has finished, and copies its
                // errorInfo back.
                downloadFileMethod.EndInvoke(ref errorInfo, iar);

                // Waits in one-second steps until the completion handler sets the flag, whatever
                // the transfer's outcome.
                while (!callbacks.IsUpdateCompleted)
                {
                   Thread.Sleep(1000);
                }

                // check service method invoking error
                CheckReturnedValue(ref errorInfo);
                // Only errors from the GBS_oGetVersionFiles call arrive here; transfer and unzip
                // failures reach the caller through downloadCompletedCallBack instead.
                if (errorInfo.Length > 0)
                {
                    throw new ServerException(errorInfo);
                }
                return true;
            }
            catch (Exception exc)
            {
                errorInfo = new ErrorReporter(exc, "CEAUpdateSync").ToString();
                return false;
            }
        }

        /// <summary>
        /// Returns as soon as the transfer has been started; the download and unzip results arrive
        /// later through downloadCompletedCallBack, while errorInfo carries only the failures
        /// before that point.
        /// </summary>
        public static void CEAUpdateAsync(string gbsServerURL, string accessToken, string hostAppID,
            string localeID, string localCEAVersionNo,
            string CEASaveLocation, CEADownloadCompletedHandler downloadCompletedCallBack,
            CEADownloadProgressChangedHandler downloadProgressChangedCallback, ref string errorInfo)
        {
            try
            {
                // get the latest version no from server
                string ceaVersion = GetLatestCeaVersion(gbsServerURL, accessToken, hostAppID, localeID, ref errorInfo);
                // Fails when the server gave no version, or gave one together with error text;
                // errorInfo is then replaced with a "#6|System.Exception|CEAUpdateAsync|..."
                // string.
                if (ceaVersion.Trim().Length == 0 || errorInfo.Trim().Length > 0)
                {
                    throw new Exception("Cannot get latest CEA version number.");
                }

                // The comparison ignores case and surrounding spaces, so "V2 " and "v2" count as
                // equal and the method stops with NoNeedUpdateException, reported as "#5|...".
                if (ceaVersion.ToLower().Trim().CompareTo(localCEAVersionNo.ToLower().Trim()) == 0)
                {
                    throw new NoNeedUpdateException();
                }

                // settinig result
                BackupSettingResults(CEASaveLocation);

                // The zip is written into the same folder it will be unpacked into, with a name
                // stamped down to the second.
                string strSaveZipFileName = CEASaveLocation + Path.DirectorySeparatorChar + 
                    "CEABackup_" +
                       System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
              
                CEAUpdateCallbackWrappers callbacks = new CEAUpdateCallbackWrappers(strSaveZipFileName, 
                     CEASaveLocation, downloadCompletedCallBack, downloadProgressChangedCallback);

                AsyncCompletedEventHandler DownloadCompletedCallBack =
                    new AsyncCompletedEventHandler(callbacks.MyAsyncCompletedEventHandler);

                DownloadProgressChangedEventHandler DownloadProgressChangedCallback =
                    new DownloadProgressChangedEventHandler(callbacks.MyDownloadProgressChangedEventHandler);

                // Do not call this method asynchronously, because the entire CEAUpdateAsync method has 
                // already executed by asynchronously.
                DownloadFilesFromServer(gbsServerURL, accessToken, ceaVersion, strSaveZipFileName,
                    DownloadCompletedCallBack, DownloadProgressChangedCallback, ref errorInfo);

                CheckReturnedValue(ref errorInfo);
                if (errorInfo.Length > 0)
                {
                    throw new ServerException(errorInfo);
                }
            }
            catch (Exception exc)
            {
                // Any failure, including the no-update case, ends here; the method itself has no
                // return value.
                errorInfo = new ErrorReporter(exc, "CEAUpdateAsync").ToString();
            }
        }

        /// <summary>
        /// Asks the version-files service for the download URL of versionIdentifier, then starts an
        /// asynchronous WebClient download of it to zipfileName. Completion and progress are
        /// reported only through the two handlers.
        /// </summary>
        private static void DownloadFilesFromServer(string gbsServerURL, string accessToken, string versionIdentifier,
            string zipfileName, AsyncCompletedEventHandler DownloadCompletedCallBack, 
            DownloadProgressChangedEventHandler DownloadProgressChangedCallback, ref string errorInfo)
        {
            CEAUpdateService.BasicHttpBinding_IGBS_oGetVersionFiles userService =
                new CEAUpdateService.BasicHttpBinding_IGBS_oGetVersionFiles();

            // 通过Web服务器地址 返回Web Service代理类
            userService.Url = gbsServerURL;
            // method synchronously
            string remoteFileToDownload = userService.GBS_oGetVersionFiles(versionIdentifier, 
                ref errorInfo);

            WebClient cli = new WebClient();
            try
            {
                if (DownloadCompletedCallBack != null)
                {
                    // The handlers are attached before DownloadFileAsync starts, so no progress or
                    // completion event can fire before they are in place.
                    cli.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadCompletedCallBack);
                }
                if (DownloadProgressChangedCallback != null)
                {
                    cli.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressChangedCallback);
                }

                // method asynchronously
                cli.DownloadFileAsync(new Uri(remoteFileToDownload), zipfileName);
            }
            catch (Exception e)
            {
                // Cancels and disposes the client when starting the download fails, for example
                // when the returned URL cannot be parsed, and then rethrows to the caller's catch.
                cli.CancelAsync();
                cli.Dispose();
                throw (e);
            }
        }

        /// <summary>
        /// Throws ServerInvalidTokenException when the first two characters of value parse to -1 or
        /// -2, and returns quietly otherwise. It expects a non-null value.
        /// </summary>
        private static void CheckReturnedValue(ref string value)
        {
            // the minimum length of returned value for invalid token exception is 2
            if (value.Length <= 2)
            {
                return;
            }

            // For "-2|token expired" the prefix is "-2", which parses to -2 and throws. For
            // "#1|..." (a reporter string) the prefix "#1" fails to parse and the method returns.
            string strChopper = value.Substring(0, 2);

            int csIdx = 0;
            try
            {
                csIdx = Int32.Parse(strChopper, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return;
            }

            // Other numeric prefixes such as "12" are left for the caller's errorInfo.Length check
            // to handle.
            if (csIdx == -1 ||
                csIdx == -2)
            {
                throw new ServerInvalidTokenException() { ErrorIdx = csIdx };
            }
        }

        /// <summary>
        /// Keeps one previous copy of settingResult.xml as settingResult_old.xml in the cache
        /// folder before a new download can overwrite it.
        /// </summary>
        private static void BackupSettingResults(string cacheLocation)
        {
            string srcFileName = cacheLocation + Path.DirectorySeparatorChar + "settingResult.xml";
            string targetFileName = cacheLocation + Path.DirectorySeparatorChar + "settingResult_old.xml";

            BackupFile(srcFileName, targetFileName);
        }

        private static void BackupFile(string srcFileName, string targetFileName)
        {
            try
            {
                // The old backup is deleted first, so when the source file is missing the folder
                // ends up with no backup at all.
                if (File.Exists(targetFileName))
                {
                    File.Delete(targetFileName);
                }

                if (File.Exists(srcFileName))
                {
                    File.Copy(srcFileName, targetFileName, true);
                }
            }
            catch (Exception exc)
            {
                // Backup failures are only traced, so the update goes on even when the copy fails.
                Trace.WriteLine(string.Format("Error occurs in BackupFile {0}:{1}",
                    srcFileName, exc.Message));
            }
        }
    }
}
