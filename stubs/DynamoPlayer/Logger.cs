// Stand-in for the player framework's Logger: the errors the player's host side reports, written to
// the standard error of the process it runs in.
using System;

namespace DynamoPlayer
{
    public class Logger
    {
        /// <summary>The logger in use; null until the host side makes one.</summary>
        public static Logger LoggerInstance { get; set; }

        public void reportError(string message) => Console.Error.WriteLine("player error: " + message);
    }
}
