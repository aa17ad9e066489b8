using System;
using System.IO;
using Autodesk.Revit.DB;

namespace Autodesk.CoordinationModelDB
{
  /// <summary>
  /// Link paths relative to the document's folder. A path that cannot be converted (no saved
  /// document, or another drive) comes back unchanged, so callers test whether it is rooted.
  /// </summary>
  public static class PathUtilities
  {
    public static bool IsPathRooted(string path)
    {
      return !string.IsNullOrEmpty(path) && Path.IsPathRooted(path);
    }

    public static string MakeAbsolutePathFromDocument(Document document, string path)
    {
      if (string.IsNullOrEmpty(path) || IsPathRooted(path) || string.IsNullOrEmpty(document.PathName))
        return path;
      return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(document.PathName), path));
    }

    public static string MakeRelativePathToDocument(Document document, string path)
    {
      if (!IsPathRooted(path) || string.IsNullOrEmpty(document.PathName)
        || Path.GetPathRoot(path) != Path.GetPathRoot(document.PathName))
        return path;
      var folder = new Uri(Path.GetDirectoryName(document.PathName).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
      string relative = Uri.UnescapeDataString(folder.MakeRelativeUri(new Uri(path)).ToString());
      return relative.Replace('/', Path.DirectorySeparatorChar);
    }

    /// <summary>Two paths name the same file once both are absolute (the host's file system ignores case).</summary>
    public static bool AreThosePathsEquivalent(Document document, string first, string second)
    {
      string a = MakeAbsolutePathFromDocument(document, first), b = MakeAbsolutePathFromDocument(document, second);
      return IsPathRooted(a) && IsPathRooted(b) && string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.OrdinalIgnoreCase);
    }
  }
}
