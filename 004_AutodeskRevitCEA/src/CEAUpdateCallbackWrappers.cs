/*
 * Receives the WebClient events for one download and turns them into the caller's CEA callbacks.
 * When the transfer completes, it sets IsUpdateCompleted, which CEAUpdateSync polls, and then
 * reports cancellation, a transfer error or an unzip result. On success it extracts the zip entry
 * by entry into the cache folder. GetEntryPath keeps every extracted path inside that folder.
 */
using System;
using System.IO;
using System.Net;
using System.ComponentModel;
using ICSharpCode.SharpZipLib.Zip;

namespace Autodesk.Revit.CEA
{
    internal class CEAUpdateCallbackWrappers
    {
        /// <summary>
        /// delegate
        /// </summary>
        private CEADownloadCompletedHandler m_downloadCompletedHandler;

        /// <summary>
        /// delegate
        /// </summary>
        private CEADownloadProgressChangedHandler m_downloadProgressChangedHandler;
        private string m_strZipFileName;
        private string m_strUnzipLocation;

        /// <summary>
        /// Set by the completion handler and read by CEAUpdateSync's wait loop from another thread.
        /// </summary>
        private bool m_IsUpdateCompleted;
        public bool IsUpdateCompleted
        {
            get { return m_IsUpdateCompleted; }
            set { m_IsUpdateCompleted = value; }
        }
        public bool isDownloadingCompleted = false;

        public CEAUpdateCallbackWrappers(string strZipFileName, string strUnzipLocation,
            CEADownloadCompletedHandler downloadCompleted, CEADownloadProgressChangedHandler downloadProgressChanged)
        {
            m_downloadCompletedHandler = downloadCompleted;
            m_downloadProgressChangedHandler = downloadProgressChanged;
            m_strZipFileName = strZipFileName;
            m_strUnzipLocation = strUnzipLocation;
        }

        /// <summary>
        /// Reports at most one outcome through m_downloadCompletedHandler: false with a reporter
        /// string for cancellation, a transfer error or an unzip failure, or true with "" after a
        /// successful unzip.
        /// </summary>
        public void MyAsyncCompletedEventHandler(object sender, AsyncCompletedEventArgs e)
        {
            // Set before any check, so the flag is raised on every path, including the unzip
            // failure and the success path.
            IsUpdateCompleted = true;
            string errorInfo = "";
            if (e.Cancelled)
            {
                // When e.Error is null, the reporter yields the empty form "#|||".
                errorInfo = new ErrorReporter(e.Error, "DownloadFilesFromServer").ToString();
                m_downloadCompletedHandler.Invoke(false, errorInfo);
                return;
            }
            if (e.Error != null && e.Error.Message.Length > 0)
            {
                errorInfo = new ErrorReporter(e.Error, "DownloadFilesFromServer").ToString();
                m_downloadCompletedHandler.Invoke(false, errorInfo);
                return;
            }
            if (!UnzipCEAFiles(m_strZipFileName, m_strUnzipLocation, ref errorInfo))
            {
                m_downloadCompletedHandler.Invoke(false, errorInfo);
                return;
            }
            m_downloadCompletedHandler.Invoke(true, "");
        }

        public void MyDownloadProgressChangedEventHandler(object sender, DownloadProgressChangedEventArgs e)
        {
            // Passes on the WebClient's percentage, which runs from 0 to 100.
            m_downloadProgressChangedHandler.Invoke(e.ProgressPercentage);
        }

        /// <summary>
        /// Reads the zip sequentially, creating directory entries and writing file entries in
        /// 4096-byte chunks. It returns false with an "UnzipCEAFiles" reporter string on the first
        /// failure. Files written before that failure stay on disk.
        /// </summary>
        public bool UnzipCEAFiles(string strZipFileName, string strUnzipLocation, ref string errorInfo)
        {
            try
            {
                int cnt = 0;
                FileStream fs = null;
                BinaryWriter bw = null;
                ZipInputStream zi = new ZipInputStream(File.OpenRead(strZipFileName));
                ZipEntry entry;
                byte[] bContent = new byte[4096];

                while ((entry = zi.GetNextEntry()) != null)
                {
                    int size;
                    if (entry.IsDirectory)
                    {
                        string strDirName = GetEntryPath(strUnzipLocation, entry.Name);
                        if (!Directory.Exists(strDirName))
                        {
                            Directory.CreateDirectory(strDirName);
                        }
                    }
                    else
                    {
                        string strEntityName = GetEntryPath(strUnzipLocation, entry.Name);
                        DirectoryInfo info = new DirectoryInfo(strEntityName);
                        // The parent folder is created here because a file entry may come before,
                        // or without, an entry for its directory.
                        if (!Directory.Exists(info.Parent.FullName))
                        {
                            Directory.CreateDirectory(info.Parent.FullName);
                        }
                        fs = new FileStream(strEntityName, FileMode.Create, FileAccess.Write);
                        bw = new BinaryWriter(fs);

                        // Read returns 0 at the end of the current entry, so each loop copies
                        // exactly one entry's bytes.
                        while ((size = zi.Read(bContent, 0, 4096)) > 0)
                        {
                            bw.Write(bContent, 0, size);
                        }

                        bw.Close();
                        fs.Close();
                        cnt++;
                    }
                }
                zi.Close();
                zi.Dispose();

                return true;
            }
            catch (Exception exc) 
            {
                errorInfo = new ErrorReporter(exc, "UnzipCEAFiles").ToString();
                return false;
            }
        }

        /// <summary>
        /// Resolves the entry against the unzip folder and throws IOException when the result lies
        /// outside it. With the folder "C:\cache", the entry "data\a.xml" gives
        /// "C:\cache\data\a.xml" and is accepted, while "..\x.xml" gives "C:\x.xml" and is
        /// rejected.
        /// </summary>
        private static string GetEntryPath(string strUnzipLocation, string entryName)
        {
            // The trailing separator means a sibling such as "C:\cache2\f" does not pass as being
            // inside "C:\cache".
            string basePath = Path.GetFullPath(strUnzipLocation + Path.DirectorySeparatorChar);
            string fullPath = Path.GetFullPath(strUnzipLocation + Path.DirectorySeparatorChar + entryName);
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Zip entry '" + entryName + "' is outside the target folder.");
            }
            return fullPath;
        }
    }
}
