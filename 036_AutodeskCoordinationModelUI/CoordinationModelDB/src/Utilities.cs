using System;
using System.Globalization;
using System.IO;
using Autodesk.Revit.DB;

namespace Autodesk.CoordinationModelDB
{
  public static class Utilities
  {
    /// <summary>A cloud model is linked by an address (a URI of another scheme than file), not a file path.</summary>
    public static bool IsValidAutodeskDocsLink(ExternalDataType dataType)
    {
      Uri uri;
      return dataType != null && Uri.TryCreate(dataType.DataSource ?? "", UriKind.Absolute, out uri) && !uri.IsFile;
    }

    /// <summary>The size of a file as the link manager shows it; empty when the file is missing.</summary>
    public static string GetFormattedFileSize(string path)
    {
      return File.Exists(path) ? FormatSize(new FileInfo(path).Length) : "";
    }

    internal static string FormatSize(long bytes)
    {
      if (bytes < 1024)
        return bytes.ToString(CultureInfo.InvariantCulture) + " B";
      if (bytes < 1024 * 1024)
        return (bytes / 1024.0).ToString("0.#", CultureInfo.InvariantCulture) + " KB";
      return (bytes / (1024.0 * 1024.0)).ToString("0.#", CultureInfo.InvariantCulture) + " MB";
    }
  }
}
