/*
 * Formats an exception and a context code as "#index|type|code|message", the string that the
 * update methods put into errorInfo. The leading '#' means CheckReturnedValue never reads such a
 * string as a token error.
 */
using System;
using System.Net;
using System.Web.Services;

namespace Autodesk.Revit.CEA
{
    internal class ErrorReporter
    {
        private Exception m_exception;
        private string m_errorCode = "";

        public ErrorReporter(Exception ex, string errorCode)
        {
            m_exception = ex;
            m_errorCode = errorCode;
        }

        public override string ToString()
        {
            if (m_exception == null)
            {
                // A null exception gives "#|||".
                return string.Format("#{0}|{1}|{2}|{3}",
                    "", "", "", "");
            }

            int exceptionTypeIndex = GetExceptionTypeIndex();
            string exceptionType = m_exception.GetType().ToString();
            string errorCode = m_errorCode;
            string errorMsg = m_exception.Message;

            return string.Format("#{0}|{1}|{2}|{3}",
                exceptionTypeIndex.ToString(), exceptionType, errorCode, errorMsg);
        }

        /// <summary>
        /// Compares exact types only, so a subclass of WebException, for example, gets 6 rather
        /// than 3.
        /// </summary>
        private int GetExceptionTypeIndex()
        {
            Type et = m_exception.GetType();
            if (et == typeof(ServerException))
                return 1; // server error
            if (et == typeof(ServerInvalidTokenException))
                return 2; // invalid token exception
            if (et == typeof(WebException))
                return 3;
            if (et == typeof(System.InvalidOperationException))
                return 4;
            if (et == typeof(NoNeedUpdateException))
                return 5;
            return 6;
        }
    }
}
