using System.IO;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// The exception that is thrown when the seed RVT file is missing.
    /// </summary>
    public class MissingSeedRVTFileException : AbstractException
    {
        /// <summary>
        /// Error code.
        /// </summary>
        public override ErrorCodes Code
        {
            // Fixed code that lets callers tell a missing seed file apart from other failures.
            get { return ErrorCodes.MissingSeedRVTFileError; }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="MissingSeedRVTFileException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the exception.</param>
        public MissingSeedRVTFileException(string message) : base(message)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="MissingSeedRVTFileException"/> class.
        /// </summary>
        /// <param name="path">The path of the missing seed RVT file.</param>
        public MissingSeedRVTFileException(FileInfo path)
            : base("Seed RVT file cannot be found" + (path == null ? "." : ": " + path.FullName))
        {
        }
    }
}
