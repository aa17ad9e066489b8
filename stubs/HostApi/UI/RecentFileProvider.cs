// Stand-in for the host's RecentFileProvider.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public static class RecentFileProvider
    {
        private static readonly List<RevitFileInfo> s_files = new List<RevitFileInfo>();

        /// <summary>Notes a model file the host opened or saved, newest first.</summary>
        internal static void Add(string path)
        {
            s_files.RemoveAll(f => f.Path == path);
            s_files.Insert(0, new RevitFileInfo { Name = System.IO.Path.GetFileName(path), DisplayName = System.IO.Path.GetFileNameWithoutExtension(path), Path = path, LastModifiedTime = System.DateTime.Now });
        }

        public static IList<RevitFileInfo> GetAllRecentFiles(bool byGroup) => s_files.ToList();
        /// <summary>The stand-in host ships no sample models.</summary>
        public static IList<RevitFileInfo> GetAllSampleFiles() => new List<RevitFileInfo>();
        public static IList<RevitFileInfo> GetAllRecentAndSampleFiles(bool masterList, bool byGroup) => GetAllRecentFiles(byGroup);
        public static string GetDefaultLocalSavingFolder() => System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
        public static bool IsRecentFilePageDisabled() => false;

        public static void TogglePin(string name)
        {
            foreach (RevitFileInfo f in s_files.Where(f => f.Name == name)) f.IsPinned = !f.IsPinned;
        }
    }
}
