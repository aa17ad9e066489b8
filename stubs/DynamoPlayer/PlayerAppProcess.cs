// Stand-in for the player framework's PlayerAppProcess: the player program's process as the host side
// sees it (down, starting, running), started with the server's port and ended by the host.
using System;
using System.Diagnostics;

namespace DynamoPlayer
{
    public class PlayerAppProcess
    {
        public enum AppState { Down, Starting, Running }

        private Process m_process;

        public AppState State { get; private set; } = AppState.Down;

        /// <summary>The port the player is told to connect to; set by StartApp.</summary>
        public int Port { get; private set; }

        internal PlayerServer Server { get; set; }

        /// <summary>Makes sure the server listens and takes its port, before the player's arguments are built.</summary>
        protected void StartApp()
        {
            if (!Server.IsRunning)
                Server.Start(PlayerServer.Owner.HOST_APPLICATION_1);
            Port = Server.Port;
            Server.ResetPlayer();
            State = AppState.Starting;
        }

        /// <summary>Starts the player program and waits until it has connected and sent its requests.</summary>
        protected void StartNewProcess(string path, string arguments)
        {
            var process = new Process { StartInfo = new ProcessStartInfo(path, arguments) { UseShellExecute = false }, EnableRaisingEvents = true };
            process.Exited += (s, e) => { if (m_process == process) State = AppState.Down; };
            try { process.Start(); }
            catch (Exception e)
            {
                State = AppState.Down;
                Logger.LoggerInstance?.reportError("player process did not start: " + e.Message);
                return;
            }
            m_process = process;
            State = AppState.Running;
            if (!Server.WaitForPlayer(TimeSpan.FromSeconds(30), () => process.HasExited))
                Logger.LoggerInstance?.reportError("player did not connect");
        }

        public void Terminate()
        {
            Process process = m_process;
            m_process = null;
            if (process != null && !process.HasExited)
            {
                // The player ends by itself once its connection closes; one that does not is killed.
                Server?.DropPlayer();
                if (!process.WaitForExit(5000))
                    process.Kill();
                process.WaitForExit(5000);
                Console.WriteLine("player process " + process.Id + " ended");
            }
            State = AppState.Down;
        }

        /// <summary>Asks the player to answer again (resend what it still waits for).</summary>
        public void WakeUpHost() => Server?.Send("wakeup");
    }
}
