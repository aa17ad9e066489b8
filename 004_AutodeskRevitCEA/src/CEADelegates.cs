using System;

namespace Autodesk.Revit.CEA
{
    /// <summary>
    /// Told when the download and unzip end: success, and the ErrorReporter text when it failed.
    /// </summary>
    public delegate void CEADownloadCompletedHandler(bool succeeded, string errorInfo);

    /// <summary>
    /// Told the download's progress in percent.
    /// </summary>
    public delegate void CEADownloadProgressChangedHandler(int progressPercentage);

    internal class ServerException : Exception
    {
        public ServerException(string message) : base(message) { }
    }
}
