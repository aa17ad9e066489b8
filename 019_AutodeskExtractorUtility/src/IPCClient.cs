using System;
using System.Collections.Generic;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// A channel between the extractor's processes, named after ConvertionOptions.IPC_PIPE_TEMPLATE.
    /// A message sent on a channel reaches every other client open on the same channel.
    /// </summary>
    public class IPCClient
    {
        private static readonly Dictionary<string, List<IPCClient>> Channels = new Dictionary<string, List<IPCClient>>();

        public string Channel { get; }

        public event EventHandler<string> OnMessageReceived;

        public IPCClient(string channel)
        {
            Channel = channel;
            lock (Channels)
            {
                if (!Channels.TryGetValue(channel, out var clients))
                    Channels[channel] = clients = new List<IPCClient>();
                clients.Add(this);
            }
        }

        /// <summary>
        /// Delivers the message to the other clients; with wait the call returns once each has handled it.
        /// </summary>
        public void SendMessage(string message, bool wait)
        {
            List<IPCClient> peers;
            lock (Channels)
                peers = Channels[Channel].FindAll(c => c != this);
            foreach (var peer in peers)
            {
                if (wait)
                    peer.OnMessageReceived?.Invoke(this, message);
                else
                    System.Threading.Tasks.Task.Run(() => peer.OnMessageReceived?.Invoke(this, message));
            }
        }
    }
}
