/*
 * Reads the index.json path and text from local disk for IndexJson, resolving the path to its
 * absolute form when constructed.
 */
using System.IO;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// Use IIndexJsonManager for file index.json from local disk.
    /// </summary>
    public class LocalFileJsonIndexManager : IIndexJsonManager
    {
        private string _path;

        public LocalFileJsonIndexManager(string path)
        {
            // A null or empty path is kept as given, because Path.GetFullPath throws on such
            // input.
            _path = string.IsNullOrEmpty(path) ? path : Path.GetFullPath(path);
        }

        public string IndexJsonFilePath => _path;

        public string IndexJsonContend
        {
            get
            {
                // A missing file gives null content, which IndexJson fails to parse and replaces
                // with an empty object.
                if (!File.Exists(IndexJsonFilePath))
                {
                    return null;
                }
                else
                {
                    using (StreamReader reader = new StreamReader(IndexJsonFilePath))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }
    }
}
