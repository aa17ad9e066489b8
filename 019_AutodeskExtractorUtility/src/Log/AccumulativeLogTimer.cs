using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Autodesk.ExtractorUtility.Log
{
    /// <summary>
    /// Adds up the time spent in each named section of the export.
    /// </summary>
    public static class AccumulativeLogTimer
    {
        private static readonly Dictionary<string, TimeSpan> Totals = new Dictionary<string, TimeSpan>();

        public static TimeSpan Total(string name)
        {
            lock (Totals)
                return Totals.TryGetValue(name, out var t) ? t : TimeSpan.Zero;
        }

        /// <summary>
        /// Times one pass through a section, from construction to Dispose.
        /// </summary>
        public sealed class Accumulator : IDisposable
        {
            private readonly string m_name;
            private readonly Stopwatch m_watch = Stopwatch.StartNew();

            public Accumulator(string name)
            {
                m_name = name;
            }

            public void Dispose()
            {
                m_watch.Stop();
                lock (Totals)
                    Totals[m_name] = Total(m_name) + m_watch.Elapsed;
            }
        }
    }

    /// <summary>
    /// Keeps the errors met during the export so the run can report them at its end.
    /// </summary>
    public static class ExceptionReporter
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(ExceptionReporter));

        public static List<string> Reports { get; } = new List<string>();

        public static void Report(string message, Exception ex)
        {
            lock (Reports)
                Reports.Add($"{message} ({ex?.GetType().Name}: {ex?.Message}, hash {ex?.GetStackTraceHashCode()})");
            Log.Error(message, ex);
        }
    }
}
