using System;
using System.Diagnostics;
using System.Reflection;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// Provide helper tools to create hash value for exception.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Using exception type name and StackTrace to raise hash value
        /// </summary>
        /// <param name="ex">The exception</param>
        /// <returns>The hash value for exception</returns>
        public static int GetStackTraceHashCode(this Exception ex)
        {
            // StackTrace(ex) reads the frames recorded when the exception was thrown. For an
            // exception that was never thrown, GetFrames returns null and this method returns -1.
            StackTrace st = new StackTrace(ex);
            StackFrame[] stackFrames = st.GetFrames();
            if (stackFrames == null)
            {
                return -1;
            }

            // The hash is seeded with the type name so that exceptions of different types thrown
            // from the same frames differ.
            int result = ex.GetType().ToString().GetHashCode();

            foreach (StackFrame stackFrame in stackFrames)
            {
                // XOR ignores frame order, and identical frames that appear twice cancel each
                // other out.
                MethodBase method = stackFrame.GetMethod();
                result ^= (method == null ? 0 : (method.DeclaringType + "." + method).GetHashCode()) ^ stackFrame.GetILOffset();
            }

            return result;
        }
    }
}
