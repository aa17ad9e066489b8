using System;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// The exception ocurred during the conversion process.
    /// </summary>
    public class ConversionException : AbstractException
    {
        /// <summary>
        /// See <see cref="AbstractException.Code"/>.
        /// </summary>
        public override ErrorCodes Code { get; }

        /// <summary>
        /// Constructs a new instance of the <see cref="ConversionException"/> with the specified error message.
        /// </summary>
        /// <param name="message">The message describing the error.</param>
        public ConversionException(string message) : base(message)
        {
            // Constructors without an errorCode argument default to InternalError, matching the
            // base class.
            this.Code = ErrorCodes.InternalError;
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="ConversionException"/> with the specified error message.
        /// </summary>
        /// <param name="message">The message describing the error.</param>
        /// <param name="errorCode"> The error code. </param>
        public ConversionException(string message, ErrorCodes errorCode) : base(message)
        {
            // The caller-supplied code replaces the InternalError default.
            this.Code = errorCode;
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="ConversionException"/> with the specified error message.
        /// </summary>
        /// <param name="message">The message describing the error.</param>
        /// <param name="innerException">
        /// The exception thrown when call Executor causes this exception.
        /// </param>
        public ConversionException(string message, Exception innerException) : base(message, innerException)
        {
            this.Code = ErrorCodes.InternalError;
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="ConversionException"/> with the specified error message.
        /// </summary>
        /// <param name="message">The message describing the error.</param>
        /// <param name="innerException">
        /// The exception thrown when call Executor causes this exception.
        /// </param>
        /// <param name="errorCode"> The error code. </param>
        public ConversionException(string message, Exception innerException, ErrorCodes errorCode) : base(message, innerException)
        {
            // Use this overload to keep both the cause and a specific error code.
            this.Code = errorCode;
        }
    }
}
