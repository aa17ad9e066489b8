using System;
using System.Runtime.CompilerServices;

namespace Autodesk.SteelConnectionsDB
{
    class SCAssert
    {
        /// <summary>
        /// When the condition is false, builds the report from the message plus a newline, then the
        /// exception's message and one level of inner exception message, each on its own line. A
        /// true condition does nothing. The compiler fills in line and file at the call site.
        /// </summary>
        internal static void Assert(bool condition, string message = "", Exception ex = null, string user = "Steel Connections", string date = "",
        [CallerLineNumber] int line = 0, [CallerFilePath] string file = "")
        {
            if (!condition)
            {
                message = message + "\n";

                if (ex != null)
                {
                    message = message + "ExceptionMessage:" + ex.Message + "\n";

                    if (ex.InnerException != null)
                    {
                        message = message + "InnerExceptionMessage:" + ex.InnerException.Message + "\n";
                    }
                }

                Revit.ApplicationServices.Application.PostInHouseDbgWarn(message, user, date, line, file);

                // The stack trace is posted only after the warning. ProcessAssert skips it when
                // error messages are turned off in the settings.
                ProcessAssert(message, user, date);
            }
        }

        internal static void Assert(bool condition, Exception ex, string user = "Steel Connections", string date = "",
        [CallerLineNumber] int line = 0, [CallerFilePath] string file = "")
        {
            // Passes line and file on explicitly, so they point at the original caller rather than
            // at this overload.
            SCAssert.Assert(condition, "", ex, user, date, line, file);
        }

        private static void ProcessAssert(string message, string user, string date)
        {
            if (SteelDwgSettingsManager.Instance.EnableErrorMessages == false)
                return;

            // Environment.StackTrace includes the ProcessAssert and Assert frames above the
            // caller.
            Revit.ApplicationServices.Application.PostInHouseDbgInfo("Cyborg: Assertion stack trace: " + System.Environment.StackTrace, user, date);
        }
    }
}
