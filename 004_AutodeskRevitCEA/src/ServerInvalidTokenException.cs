/*
 * Defines the token-error exception raised by CheckReturnedValue and the exception that ends an
 * update when the local version already matches.
 */
using System;

namespace Autodesk.Revit.CEA
{
    internal class ServerInvalidTokenException : Exception
    {
        /// <summary>
        /// Holds -1 or -2 from the service's reply prefix. ErrorReporter does not include it in its
        /// output.
        /// </summary>
        private int m_errorIdx;

        public ServerInvalidTokenException() { }
        public ServerInvalidTokenException(string message) : base(message) { }
        public ServerInvalidTokenException(string message, Exception inner) : base(message, inner) { }

        public int ErrorIdx
        {
            get { return m_errorIdx; }
            set { m_errorIdx = value; }
        }
    }

    internal class NoNeedUpdateException : Exception
    {
        /// <summary>
        /// ErrorReporter reports this exception with index 5 and this default message.
        /// </summary>
        public NoNeedUpdateException()
            : base("The host application already has the latest CEA.")
        { }
        public NoNeedUpdateException(string message) : base(message) { }
    }
}
