/*
 * Builds the recent-file list shown by the model browser from Revit's recent and sample files,
 * turning each entry into a RevitFileInfo with a base64 thumbnail and, for cloud files, project
 * and model GUIDs and a region. Revit is queried through the caller's dispatcher. In grouped mode
 * up to 10 .rvt and then up to 6 .rfa entries are taken, with sample files filling any gaps;
 * otherwise the first 36 entries of the combined list are returned.
 */
namespace ModelBrowser
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.UI.Events;

    /// <summary>
    /// Stateless static helpers; every call reads the provider again.
    /// </summary>
    internal class RecentFilesUtil
    {
        /// <summary>
        /// Toggle file's pinned status.
        /// </summary>
        /// <param name="name">Revit file name.</param>
        public static void TogglePin(string name)
        {
            // The change is made by RecentFileProvider; callers rely on the RecentPinStatusChanged
            // event to refresh the UI.
            RecentFileProvider.TogglePin(name);
        }

        /// <summary>
        /// Get all recent Revit files from recent files and sample files.
        /// </summary>
        /// <returns>The recent file list include model and family, not include template.</returns>
        public static List<RevitFileInfo> GetAllRecentFiles(System.Windows.Threading.Dispatcher dispatcher, bool byGroup)
        {
            // A null dispatcher returns this empty list without querying Revit.
            List<RevitFileInfo> fileInfoList = new List<RevitFileInfo>();

            if (dispatcher == null)
            {
                return fileInfoList;
            }

            IList<Autodesk.Revit.UI.RevitFileInfo> recentFiles = null;
            IList<Autodesk.Revit.UI.RevitFileInfo> sampleFiles = null;

            if (byGroup)
            {
                // Invoke runs the lambda synchronously on the dispatcher's thread, so both lists
                // are assigned before PrepareFiles reads them.
                dispatcher.Invoke((System.Action)(() =>
                {
                    recentFiles = RecentFileProvider.GetAllRecentFiles(true);
                    sampleFiles = RecentFileProvider.GetAllSampleFiles();
                }));

                // Projects are added before families, so the list holds up to 10 .rvt entries
                // followed by up to 6 .rfa entries.
                PrepareFiles(fileInfoList, recentFiles, sampleFiles, ".rvt", 10);
                PrepareFiles(fileInfoList, recentFiles, sampleFiles, ".rfa", 6);
            }
            else
            {
                dispatcher.Invoke((System.Action)(() =>
                {
                    // Combined recent and sample files are taken in provider order and cut off
                    // after 36 entries.
                    recentFiles = RecentFileProvider.GetAllRecentAndSampleFiles(true /* master list */, true);
                }));

                int threshold = 0;

                foreach (Autodesk.Revit.UI.RevitFileInfo rfd in recentFiles)
                {
                    fileInfoList.Add(GetTranslatedRevitFileInfo(rfd));
                    ++threshold;
                    if (threshold >= 36)
                    {
                        break;
                    }
                }
            }

            return fileInfoList;
        }

        /// <summary>
        /// Add recent files of the given type, then sample files not yet listed, up to the threshold.
        /// </summary>
        /// <param name="recentFileDataList">The list to fill</param>
        /// <param name="recentFiles">Recent files</param>
        /// <param name="sampleFiles">Sample files</param>
        /// <param name="fileType">File extension to keep</param>
        /// <param name="threshold">Maximum number of files to add</param>
        private static void PrepareFiles(List<RevitFileInfo> recentFileDataList, IList<Autodesk.Revit.UI.RevitFileInfo> recentFiles, IList<Autodesk.Revit.UI.RevitFileInfo> sampleFiles, string fileType, int threshold)
        {
            // Recent files of the given type come first; if fewer than threshold are found, sample
            // files of that type are added. Example: 7 recent .rvt and samples A, B, C, D where B
            // is already listed gives 7 + A, C, D = 10 entries, and B only has its display name
            // refreshed.
            int index = 0;
            foreach (Autodesk.Revit.UI.RevitFileInfo rfd in recentFiles)
            {
                string extensionType = rfd.ExtensionType.ToLower();
                // Extensions are lowercased before the comparison, so fileType must be lowercase
                // with its dot; an empty fileType keeps every type.
                if (!string.IsNullOrEmpty(fileType) && extensionType != fileType)
                {
                    continue;
                }
                recentFileDataList.Add(GetTranslatedRevitFileInfo(rfd));
                ++index;
                if (index >= threshold)
                {
                    return;
                }
            }

            for (int i = 0; index < threshold && i < sampleFiles.Count; ++i)
            {
                Autodesk.Revit.UI.RevitFileInfo rfd = sampleFiles[i];
                string extensionType = rfd.ExtensionType.ToLower();
                if (!string.IsNullOrEmpty(fileType) && extensionType != fileType)
                {
                    continue;
                }

                // Duplicates are found by path against the whole list built so far, including
                // entries of other types.
                int currentIndex = recentFileDataList.FindIndex(delegate (RevitFileInfo fileInfo)
                {
                    return fileInfo.Id == rfd.Path;
                });

                if (-1 == currentIndex)
                {
                    recentFileDataList.Add(GetTranslatedRevitFileInfo(rfd));
                    ++index;
                }
                else
                {
                    recentFileDataList[currentIndex].DisplayName = rfd.DisplayName; // To ensure its display name is localized correctly.
                }
            }
        }

        /// <summary>
        /// Convert image file to base64 string.
        /// </summary>
        /// <param name="imagefilePath">image file path</param>
        /// <returns>base64 string converted from image file</returns>
        private static string ConvertImageToBase64String(string imagefilePath)
        {
            // A missing file, or any read failure, gives an empty string.
            if (!File.Exists(imagefilePath))
            {
                return string.Empty;
            }

            try
            {
                // The whole file is read with a single Read call into a buffer sized to the stream
                // length.
                FileStream fileStream = new FileStream(imagefilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                byte[] byteData = new byte[fileStream.Length];
                fileStream.Read(byteData, 0, byteData.Length);
                fileStream.Close();
                return System.Convert.ToBase64String(byteData);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Get thumbnail for input file.
        /// </summary>
        /// <param name="thumbnailPath">image file path</param>
        /// <returns>Encoded base64 string of image data from input file</returns>
        private static string GetThumbnailImage(string thumbnailPath)
        {
            // An empty path or missing file gives an empty string; otherwise the base64 text gets
            // a PNG data-URI prefix.
            if (thumbnailPath.Length > 0 && File.Exists(thumbnailPath))
            {
                return "data:image/png;base64," + ConvertImageToBase64String(thumbnailPath);
            }
            return string.Empty;
        }

        /// <summary>
        /// Convert Revit file data to tempalte supported.
        /// </summary>
        /// <param name="rfd">Revit file data</param>
        /// <returns>template supported data</returns>
        private static RevitFileInfo GetTranslatedRevitFileInfo(Autodesk.Revit.UI.RevitFileInfo rfd)
        {
            // The file path becomes the Id, which PrepareFiles uses to detect duplicates.
            RevitFileInfo fileInfo = new RevitFileInfo()
            {
                DisplayName = rfd.DisplayName,
                Name = rfd.Name,
                Id = rfd.Path,
                ExtensionType = rfd.ExtensionType.ToLower(),
                ThumbnailImage = GetThumbnailImage(rfd.ThumbnailPath),
                LastModifiedTime = rfd.LastModifiedTime,
                ModelType = rfd.ModelType,
                Size = rfd.Size,
                ItemType = "items",
                IsWorkshared = rfd.IsWorkshared,
                IsCloud = rfd.IsCloud,
                IsPinned = rfd.IsPinned
            };

            // Cloud paths must contain at least two brace-delimited groups: the first is taken as
            // the project GUID and the second as the model GUID.
            if (rfd.IsCloud)
            {
                string regex = @"{.*?}";
                MatchCollection idMatchCollection = Regex.Matches(fileInfo.Id, regex);
                string projectGuid = idMatchCollection[0].Value.Trim(new char[] { '{', '}' });
                string modelGuid = idMatchCollection[1].Value.Trim(new char[] { '{', '}' });
                fileInfo.ProjectGuid = projectGuid;
                fileInfo.ModelGuid = modelGuid;

                string regionRegex = @"//.*?/";
                MatchCollection regionMatchCollection = Regex.Matches(fileInfo.Id, regionRegex);
                // If no such segment is found, the region falls back to the settings client's
                // default.
                string region = CloudSettingsClient.SettingsClientWrapper.DefaultRegion;
                if (regionMatchCollection.Count > 0)
                {
                    region = regionMatchCollection[0].Value.Trim(new char[] { '/' });
                }
                fileInfo.Region = region;
            }
            return fileInfo;
        }
    }
}
