// Stand-in for the worker's watchdog library: a "time bomb" goes off when it is not stopped before its
// deadline, and then reports what did not finish in time.
using System;
using System.Threading;

namespace Autodesk.BlueGlue.SystemRecovery
{
    public class TimeBomb
    {
        internal Timer Timer;
    }

    public class AppWatcher
    {
        private static readonly AppWatcher Instance = new AppWatcher();

        public static AppWatcher GetInstance() => Instance;

        public TimeBomb NewBomb(string name, int timeoutSeconds, string description)
        {
            var bomb = new TimeBomb();
            bomb.Timer = new Timer(_ => Console.Error.WriteLine($"Timed out: {name}: {description}"), null, TimeSpan.FromSeconds(timeoutSeconds), Timeout.InfiniteTimeSpan);
            return bomb;
        }

        public void StopBomb(TimeBomb bomb)
        {
            bomb?.Timer?.Dispose();
        }
    }
}
