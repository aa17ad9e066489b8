using System.Text.RegularExpressions;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// Represents errors that required service is not available.
    /// </summary>
    public class RequiredServiceNotAvailableException : AbstractException
    {
        /// <summary>
        /// The same template both builds the message and, through FromMessage, parses it back, so
        /// changing it changes both sides.
        /// </summary>
        private static string MessageTemplate = "The required service {0} is not available in this instance.";
        private static string UnknownService = "(unknown)";
        
        /// <summary>
        /// Name of the service that is needed.
        /// </summary>
        public string ServiceName { get; private set; }

        /// <summary>
        /// Error code.
        /// </summary>
        public override ErrorCodes Code
        {
            get { return ErrorCodes.RequiredServiceNotAvailable; }
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="RequiredServiceNotAvailableException"/> class.
        /// </summary>
        /// <param name="serviceName">Name of the service that is needed.</param>
        public RequiredServiceNotAvailableException(string serviceName) : base(string.Format(MessageTemplate, serviceName))
        {
            ServiceName = serviceName;
        }

        /// <summary>
        /// Rebuilds the exception from message text alone, for example after it has crossed a
        /// process boundary.
        /// </summary>
        public static RequiredServiceNotAvailableException FromMessage(string message)
        {
            // The template's other characters are taken as regex syntax, and the final period
            // matches any character; the greedy group takes everything between the fixed prefix
            // and suffix.
            Match match = Regex.Match(message, MessageTemplate.Replace("{0}", "(.*)"));
            if (match.Success && match.Groups.Count > 1)
            {
                return new RequiredServiceNotAvailableException(match.Groups[1].Value);
            }
            // Text that does not match still gives an exception, with the service name set to
            // "(unknown)".
            return new RequiredServiceNotAvailableException(UnknownService);
        }
    }
}
