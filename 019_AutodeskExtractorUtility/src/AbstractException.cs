using System;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// Represents an exception thrown by Executor.
    /// </summary>
    public abstract class AbstractException : Exception
    {
        /// <summary>
        /// Gets the error code type.
        /// </summary>
        public virtual ErrorCodes Code
        {
            // Subclasses that do not override this report InternalError.
            get { return ErrorCodes.InternalError; }
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="AbstractException"/> with the specified error message.
        /// </summary>
        /// <param name="message">The message describing the error.</param>
        protected AbstractException(string message) : base(message) { }

        /// <summary>
        /// Constructs a new instance of the <see cref="AbstractException"/> with the specified error message.
        /// </summary>
        /// <param name="message">The message describing the error.</param>
        /// <param name="innerException">
        /// The exception thrown when call Executor causes this exception.
        /// </param>
        protected AbstractException(string message, Exception innerException) : base(message,innerException) { }
    }
}
