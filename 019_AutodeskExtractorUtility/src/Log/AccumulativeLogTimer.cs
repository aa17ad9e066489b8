using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Autodesk.ExtractorUtility.Log
{
    /// <summary>
    /// Adds up the time spent in each named section of the export and logs the running total.
    /// </summary>
    public static class AccumulativeLogTimer
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(AccumulativeLogTimer));
        private static readonly Dictionary<string, TimeSpan> Totals = new Dictionary<string, TimeSpan>();

        private static TimeSpan Total(string name)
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
                TimeSpan total;
                lock (Totals)
                    Totals[m_name] = total = Total(m_name) + m_watch.Elapsed;
                Log.DebugFormat("{0}: {1} in all", m_name, total);
            }
        }
    }

    /// <summary>
    /// Reports an error met during the export to the log, with the hash that groups errors thrown
    /// from the same place.
    /// </summary>
    public static class ExceptionReporter
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(ExceptionReporter));

        public static void Report(string message, Exception ex)
        {
            Log.Error($"{message} (hash {ex?.GetStackTraceHashCode()})", ex);
        }
    }
}
