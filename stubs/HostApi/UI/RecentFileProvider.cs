// Stand-in for the host's recent-file list of its home screen: the models opened or saved in the
// session, latest first (pinned ones on top), each with the preview image the host keeps beside it
// (<model>.png); the sample files are those in the "Samples" folder beside the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public static class RecentFileProvider
    {
        private static readonly List<string> s_recent = new List<string>();
        private static readonly HashSet<string> s_pinned = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Notes a model file the host opened or saved, newest first.</summary>
        internal static void Add(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;
            s_recent.RemoveAll(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase));
            s_recent.Insert(0, path);
        }

        public static IList<RevitFileInfo> GetAllRecentFiles(bool masterList) =>
            s_recent.Where(File.Exists).OrderByDescending(p => s_pinned.Contains(p)).Select(p => Describe(p)).ToList();

        public static IList<RevitFileInfo> GetAllSampleFiles()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples");
            if (!Directory.Exists(folder))
                return new List<RevitFileInfo>();
            return Directory.GetFiles(folder).Where(f => f.EndsWith(".rvt", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".rfa", StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f).Select(f => Describe(f)).ToList();
        }

        public static IList<RevitFileInfo> GetAllRecentAndSampleFiles(bool masterList, bool includeSamples)
        {
            List<RevitFileInfo> files = GetAllRecentFiles(masterList).ToList();
            if (includeSamples)
                files.AddRange(GetAllSampleFiles().Where(s => !files.Any(f => string.Equals(f.Path, s.Path, StringComparison.OrdinalIgnoreCase))));
            return files;
        }

        /// <summary>Pins or unpins a recent file (by path or name) and tells the UI application.</summary>
        public static void TogglePin(string name)
        {
            string path = s_recent.FirstOrDefault(p => string.Equals(p, name, StringComparison.OrdinalIgnoreCase) || Path.GetFileName(p) == name);
            if (path == null)
                throw new Exceptions.ArgumentException("No recent file is named " + name + ".", "name");
            if (!s_pinned.Remove(path))
                s_pinned.Add(path);
            UIApplication.Session?.RaiseRecentPinStatusChanged();
        }

        /// <summary>The user setting "HideRecentFilesPage" of the host (Misc section).</summary>
        public static bool IsRecentFilePageDisabled() => ApplicationServices.Application.ReadRevitIniInteger("Misc", "HideRecentFilesPage", 0) == 1;

        public static string GetDefaultLocalSavingFolder() =>
            ApplicationServices.Application.ReadRevitIniString("Directories", "ProjectPath") ?? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        private static RevitFileInfo Describe(string path)
        {
            var file = new FileInfo(path);
            string thumbnail = Path.ChangeExtension(path, ".png");
            return new RevitFileInfo
            {
                Id = path,
                Path = path,
                Name = file.Name,
                DisplayName = Path.GetFileNameWithoutExtension(path),
                ExtensionType = file.Extension,
                ThumbnailPath = File.Exists(thumbnail) ? thumbnail : "",
                Size = file.Length,
                LastModifiedTime = file.LastWriteTime,
                ModelType = "local",
                IsPinned = s_pinned.Contains(path),
            };
        }
    }
}
