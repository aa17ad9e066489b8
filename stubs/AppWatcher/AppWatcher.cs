// Stand-in for the worker's watchdog library: a "time bomb" goes off when it is not stopped before its
// deadline, and then reports what did not finish in time.
using System;
using System.Threading;

namespace Autodesk.BlueGlue.SystemRecovery
{
    public class TimeBomb
    {
        internal Timer Timer;

        public string Name { get; internal set; }

        public string Description { get; internal set; }

        public bool Exploded { get; internal set; }
    }

    public class AppWatcher
    {
        private static readonly AppWatcher Instance = new AppWatcher();

        public static AppWatcher GetInstance() => Instance;

        /// <summary>
        /// Raised when a bomb's deadline passes before it was stopped.
        /// </summary>
        public event EventHandler<TimeBomb> BombExploded;

        public TimeBomb NewBomb(string name, int timeoutSeconds, string description)
        {
            var bomb = new TimeBomb { Name = name, Description = description };
            bomb.Timer = new Timer(_ =>
            {
                bomb.Exploded = true;
                Console.Error.WriteLine($"Timed out: {name}: {description}");
                BombExploded?.Invoke(this, bomb);
            }, null, TimeSpan.FromSeconds(timeoutSeconds), Timeout.InfiniteTimeSpan);
            return bomb;
        }

        public void StopBomb(TimeBomb bomb)
        {
            bomb?.Timer?.Dispose();
        }
    }
}
