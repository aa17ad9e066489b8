// Stand-in for the visual-programming host's LogMessage: an error message, written to the standard
// error of the process when it is made.
using System;

namespace Dynamo.Logging
{
    public class LogMessage
    {
        private LogMessage() { }

        public static LogMessage Error(string message)
        {
            Console.Error.WriteLine("visual-programming host error: " + message);
            return new LogMessage();
        }
    }
}
