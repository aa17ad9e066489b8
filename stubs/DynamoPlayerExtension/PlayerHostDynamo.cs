// Stand-in for the player extension's host client for the visual-programming host (PlayerHostDynamo):
// runs the player's queued requests on the model (open a graph and run it, or ask one of its input
// nodes to select), answers the player, and ends the server when the host shuts down.
using System;
using System.Linq;
using Dynamo.Graph.Workspaces;
using Dynamo.Logging;
using Dynamo.Models;
using Dynamo.ViewModels;
using DynamoPlayer;

namespace DynamoPlayerExtension.Host
{
    public class PlayerHostDynamo : PlayerHost
    {
        private readonly Logger m_logger;

        public PlayerHostDynamo(PlayerServer server, DynamoModel dynamoModel, DynamoViewModel dynamoViewModel, Logger logger) : base(server)
        {
            DynamoModel = dynamoModel;
            DynamoViewModel = dynamoViewModel;
            m_logger = logger;
        }

        public DynamoModel DynamoModel { get; set; }

        public DynamoViewModel DynamoViewModel { get; set; }

        private Logger Log => m_logger ?? Logger.LoggerInstance;

        /// <summary>Wakes the host side up so that queued items get run; a host overrides it.</summary>
        protected virtual void RaiseExecutionEvent() { }

        /// <summary>Asks an input node of the graph to run its interactive step; a host overrides it.</summary>
        protected virtual void ExecuteNode(HomeWorkspaceModel workspace, string nodeGUID) { }

        protected DynamoModel.DynamoModelState getDynamoModelState() => DynamoModel?.State ?? DynamoModel.DynamoModelState.NotStarted;

        /// <summary>Items that need no model: one already taken (in progress or finished) is not run again.</summary>
        protected bool ExecutePlayerItemFast(PlayerItemDescriptor item) =>
            item.Status != PlayerItemDescriptor.ProcessingStatus.Waiting && item.Status != PlayerItemDescriptor.ProcessingStatus.WaitingDynamoUIReady;

        protected void ExecutePlayerItem(PlayerItemDescriptor item)
        {
            item.Status = PlayerItemDescriptor.ProcessingStatus.InProgress;
            try
            {
                switch (item.Kind)
                {
                    case "workspace":
                        DynamoModel.OpenFileFromPath(item.Argument);
                        DynamoModel.CurrentWorkspace.Run();
                        break;
                    case "select":
                        int space = item.Argument.IndexOf(' ');
                        DynamoModel.OpenFileFromPath(item.Argument.Substring(space + 1));
                        ExecuteNode(DynamoModel.CurrentWorkspace, item.Argument.Substring(0, space));
                        break;
                }
                item.Status = PlayerItemDescriptor.ProcessingStatus.Done;
                PlayerServer.Send("done " + item.Id + " " + item.Kind + (DynamoModel.CurrentWorkspace == null ? "" : " " + DynamoModel.CurrentWorkspace.FileName));
            }
            catch (Exception e)
            {
                item.Status = PlayerItemDescriptor.ProcessingStatus.Failed;
                LogMessage.Error("player item " + item.Id + " failed: " + e.Message);
                PlayerServer.Send("failed " + item.Id + " " + e.Message);
            }
        }

        /// <summary>Drops the items that were taken: the model is no longer busy with them.</summary>
        protected void RemovePlayerItemInProgress()
        {
            lock (PlayerItems)
                PlayerItems.RemoveAll(i => i.Status == PlayerItemDescriptor.ProcessingStatus.InProgress
                    || i.Status == PlayerItemDescriptor.ProcessingStatus.Done || i.Status == PlayerItemDescriptor.ProcessingStatus.Failed);
        }

        /// <summary>Drops the items still waiting and tells the player.</summary>
        protected void RemovePlayerItemWaiting()
        {
            lock (PlayerItems)
                foreach (PlayerItemDescriptor item in PlayerItems.Where(i => !ExecutePlayerItemFast(i)).ToList())
                {
                    PlayerItems.Remove(item);
                    PlayerServer.Send("dropped " + item.Id);
                }
        }

        protected void SendDocumentName(string name)
        {
            if (!PlayerServer.Send("docname " + name))
                Log?.reportError("no player to send the document name to");
        }

        /// <summary>The host is shutting down: the player is ended and the server stops.</summary>
        public void HandleHostShutdown()
        {
            if (PlayerServer.AppProcess != null && PlayerServer.AppProcess.State != PlayerAppProcess.AppState.Down)
                PlayerServer.AppProcess.Terminate();
            PlayerServer.Stop();
        }
    }
}
