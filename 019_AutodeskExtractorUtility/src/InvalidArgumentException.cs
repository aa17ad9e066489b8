namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// Represents errors that there is an invalid argument.
    /// </summary>
    public class InvalidArgumentException : AbstractException
    {
        /// <summary>
        /// Error code.
        /// </summary>
        public override ErrorCodes Code
        {
            // Fixed code so handlers can map this exception to InvalidArgument without inspecting
            // the message text.
            get { return ErrorCodes.InvalidArgument; }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="InvalidArgumentException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the exception.</param>
        public InvalidArgumentException(string message) : base(message)
        {
        }
    }
}
