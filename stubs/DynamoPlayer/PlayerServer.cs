// Stand-in for the player framework's PlayerServer: the host side's server that the player program
// connects to. It listens on 127.0.0.1 at a port the system picks (handed to the player as --port),
// takes one line per request ("workspace FILE", "select NODEID FILE", "dynamo", then "ready" once the
// player has sent what it wants) and queues each request with the host client; the host's answers go
// back a line each ("docname NAME", "done ID STATUS", "dropped ID", "wakeup").
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DynamoPlayer
{
    public class PlayerServer
    {
        public enum Owner { HOST_APPLICATION_1 }

        private TcpListener m_listener;
        private StreamWriter m_client;
        private TcpClient m_connection;
        private int m_nextId;
        private readonly ManualResetEventSlim m_ready = new ManualResetEventSlim();

        public PlayerServer(PlayerAppProcess appProcess)
        {
            AppProcess = appProcess;
            if (appProcess != null)
                appProcess.Server = this;
        }

        public PlayerAppProcess AppProcess { get; }

        public PlayerHost HostClient { get; set; }

        public bool IsRunning => m_listener != null;

        public int Port => IsRunning ? ((IPEndPoint)m_listener.LocalEndpoint).Port : 0;

        public void Start(Owner startedBy)
        {
            if (IsRunning)
                return;
            m_listener = new TcpListener(IPAddress.Loopback, 0);
            m_listener.Start();
            Console.WriteLine("player server listening on 127.0.0.1:" + Port + " (started by " + startedBy + ")");
            new Thread(Serve) { IsBackground = true, Name = "player server" }.Start(m_listener);
        }

        public void Stop()
        {
            TcpListener listener = m_listener;
            m_listener = null;
            listener?.Stop();
            lock (m_ready)
            {
                m_client?.Dispose();
                m_client = null;
            }
        }

        /// <summary>Sends a line to the connected player; false when none is connected.</summary>
        public bool Send(string line)
        {
            lock (m_ready)
            {
                if (m_client == null)
                    return false;
                try { m_client.WriteLine(line); return true; }
                catch (IOException) { m_client = null; return false; }
            }
        }

        /// <summary>Waits until the connected player said "ready".</summary>
        internal bool WaitForPlayer(TimeSpan timeout, Func<bool> givingUp)
        {
            DateTime end = DateTime.UtcNow + timeout;
            while (!m_ready.Wait(100))
                if (givingUp() || DateTime.UtcNow > end)
                    return false;
            return true;
        }

        internal void ResetPlayer() => m_ready.Reset();

        /// <summary>Closes the connection to the player, which then ends after reading what was sent.</summary>
        internal void DropPlayer()
        {
            lock (m_ready)
            {
                try { m_connection?.Client.Shutdown(SocketShutdown.Both); }
                catch (SocketException) { }
            }
        }

        private void Serve(object state)
        {
            var listener = (TcpListener)state;
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }   // stopped
                using (client)
                using (var reader = new StreamReader(client.GetStream()))
                {
                    lock (m_ready)
                    {
                        m_connection = client;
                        m_client = new StreamWriter(client.GetStream()) { AutoFlush = true };
                    }
                    try
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                            Receive(line.Trim());
                    }
                    catch (IOException) { }
                    lock (m_ready)
                    {
                        m_client = null;
                        m_connection = null;
                    }
                }
            }
        }

        private void Receive(string line)
        {
            int space = line.IndexOf(' ');
            string kind = space < 0 ? line : line.Substring(0, space);
            string argument = space < 0 ? "" : line.Substring(space + 1);
            switch (kind)
            {
                case "ready":
                    m_ready.Set();
                    return;
                case "workspace":
                case "select":
                case "dynamo":
                    PlayerHost host = HostClient;
                    if (host == null)
                        Send("error no host");
                    else
                        host.Queue(new PlayerItemDescriptor(Interlocked.Increment(ref m_nextId), kind, argument));
                    return;
                default:
                    Send("error unknown request " + kind);
                    return;
            }
        }
    }
}
