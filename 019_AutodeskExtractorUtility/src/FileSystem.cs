using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// A files system utility tool.
    /// </summary>
    public static class FileSystem
    {

        /// <summary>
        /// Cleans the dir.
        /// </summary>
        /// <param name="dir">The FS dir.</param>
        public static void CleanDir(string dir)
        {
            // A null, empty or missing directory is ignored rather than reported as an error.
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                return;

            // Top-level files go first, then each subfolder is removed recursively; the root
            // folder itself is kept.
            DeleteFiles(dir);
            string[] dirs = Directory.GetDirectories(dir);
            foreach(var sub in dirs)
                DeleteDirectory(sub);
        }

        /// <summary>
        /// Deletes the files.
        /// </summary>
        /// <param name="dir">The FS dir.</param>
        public static void DeleteFiles(string dir)
        {
            // Only files directly in the folder are deleted; subfolders are not touched here.
            string[] files = Directory.GetFiles(dir);
            foreach (string file in files)
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Deletes the directory.
        /// </summary>
        /// <param name="dir">The FS dir.</param>
        public static void DeleteDirectory(string dir)
        {
            // One retry after an IOException, since a recursive delete can fail briefly while
            // handles inside the tree are still closing; a second failure is thrown to the caller.
            try
            {
                Directory.Delete(dir, true);
            }
            catch (IOException)
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Filters the files.
        /// </summary>
        /// <param name="directoryPath">The root directory path.</param>
        /// <param name="excludedExtensions">The excluded file extensions.</param>
        /// <returns>File list in given directory.</returns>
        public static IList<string> FilterFiles(string directoryPath, IList<string> excludedExtensions)
        {
            List<string> fileList = new List<string>();
            // A missing folder gives an empty list, not an exception.
            if (string.IsNullOrEmpty(directoryPath) || !Directory.Exists(directoryPath))
                return fileList;

            string[] allFiles = Directory.GetFiles(directoryPath);
            List<string> excludedExtensionsToLower;
            // With no exclusions, every file in the folder is returned; subfolders are never
            // searched.
            if (excludedExtensions == null || excludedExtensions.Count == 0)
            {
                foreach (string file in allFiles)
                {
                    fileList.Add(file);
                }
            }
            else
            {
                excludedExtensionsToLower = new List<string>();
                foreach (string excludedExtension in excludedExtensions)
                {
                    // Both sides are lower-cased so the match ignores case, and each entry must
                    // include the dot, for example ".log".
                    excludedExtensionsToLower.Add(excludedExtension.ToLower());
                }
                foreach (string file in allFiles)
                {
                    FileInfo fileInfo = new FileInfo(file);
                    if (!excludedExtensionsToLower.Contains(fileInfo.Extension.ToLower()))
                    {
                        fileList.Add(file);
                    }
                }
            }

            return fileList;
        }

        /// <summary>
        /// Get the extention of the file.
        /// </summary>
        /// <param name="fileName">The name of the file including the extenstion.</param>
        /// <returns>File extension in given file name.</returns>
        public static string GetFileExtension(string fileName)
        {
            // Null or empty input is returned as it is, so null stays null.
            if (string.IsNullOrEmpty(fileName))
                return fileName;

            // The last dot is used and kept in the result, so "a.b.rvt" gives ".rvt", and a name
            // with no dot gives an empty string.
            int index = fileName.LastIndexOf(".");
            if (index == -1)
            {
                return string.Empty;
            }

            return fileName.Substring(index, fileName.Length - index);
        }

        /// <summary>
        /// Gets the root translation folder for the process. To know more about the root translation folder
        /// and it's relationship to the extractor process, see the documentation of <see cref="BaseTranslator.RootTranslationFolder"/>.
        /// </summary>
        /// <param name="pathToRvt">The path to the RVT input file for the extractor process including the file name and extension.</param>
        /// <param name="pathToIndexJson">Path to index json for translation process.</param>
        /// <returns>The root folder Path.</returns>
        public static string GetRootTranslationFolder(string pathToRvt, string pathToIndexJson)
        {
            // With no usable index file, the folder of the RVT is the root.
            if (string.IsNullOrEmpty(pathToIndexJson) || !File.Exists(pathToIndexJson))
            {
                return Path.GetDirectoryName(pathToRvt);
            }

            string indexJsonRootFolder = Path.GetDirectoryName(pathToIndexJson);
            string rootFolderFromRVT = Path.GetDirectoryName(pathToRvt);
            // The separator is appended so that a sibling folder sharing a prefix, such as
            // "C:\job" against "C:\job2", is not taken as nested; the RVT folder must lie strictly
            // below the index folder, since an equal folder does not match.
            return rootFolderFromRVT.StartsWith(indexJsonRootFolder + Path.DirectorySeparatorChar)
                ? indexJsonRootFolder
                : rootFolderFromRVT;
        }

        /// <summary>
        /// Gets the root folder for the process <paramref name="processNum"/>. This path is based on the shared root folder from 
        /// rootTranslationFolder param and the process number. To now more about the root translation folder the shared root folder
        /// see documentation of <see cref="BaseTranslator.RootTranslationFolder"/>.
        /// </summary>
        /// <param name="rootTranslationFolder">The root translation folder for the translation process. To know more about the root translation folder
        /// see <see cref="BaseTranslator.RootTranslationFolder"/></param>
        /// <param name="processNum">Process number.</param>
        /// <returns>The process Root folder.</returns>
        public static string GetProcessRootFolder(string rootTranslationFolder, int processNum)
        {
            // Process 0 uses the shared root itself; process n uses a sibling folder with "-n"
            // appended, for example "out-2".
            return processNum == 0 ? rootTranslationFolder : $"{rootTranslationFolder}-{processNum}";
        }
    }
}
