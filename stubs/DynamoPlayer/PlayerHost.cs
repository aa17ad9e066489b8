// Stand-in for the player framework's host client: the host side's queue of the player program's
// requests, filled by the player server.
using System.Collections.Generic;
using System.Linq;

namespace DynamoPlayer
{
    public abstract class PlayerHost
    {
        protected PlayerHost(PlayerServer server) { PlayerServer = server; }

        public PlayerServer PlayerServer { get; }

        public List<PlayerItemDescriptor> PlayerItems { get; } = new List<PlayerItemDescriptor>();

        public bool HasPlayerItemsWaiting()
        {
            lock (PlayerItems)
                return PlayerItems.Any(i => i.Status == PlayerItemDescriptor.ProcessingStatus.Waiting
                    || i.Status == PlayerItemDescriptor.ProcessingStatus.WaitingDynamoUIReady);
        }

        public bool HasAnyPlayerItems()
        {
            lock (PlayerItems)
                return PlayerItems.Count > 0;
        }

        /// <summary>Queues a request the server received.</summary>
        internal void Queue(PlayerItemDescriptor item)
        {
            lock (PlayerItems)
                PlayerItems.Add(item);
        }
    }
}
