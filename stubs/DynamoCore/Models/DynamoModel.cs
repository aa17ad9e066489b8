// Stand-in for the visual-programming host's model (DynamoModel): its state (not started, started
// without UI, started with UI), its paths, the graph it has open, and its shut-down.
using System.IO;
using Dynamo.Core;
using Dynamo.Graph.Workspaces;

namespace Dynamo.Models
{
    public class DynamoModel
    {
        public enum DynamoModelState { NotStarted, StartedUIless, StartedUI }

        public DynamoModel(PathManager pathManager, bool showUI)
        {
            PathManager = pathManager;
            State = showUI ? DynamoModelState.StartedUI : DynamoModelState.StartedUIless;
        }

        public DynamoModelState State { get; set; }

        public PathManager PathManager { get; }

        public HomeWorkspaceModel CurrentWorkspace { get; private set; }

        /// <summary>Opens a graph file as the current workspace; the graph already open stays as it is.</summary>
        public void OpenFileFromPath(string path)
        {
            if (CurrentWorkspace == null || CurrentWorkspace.FileName != Path.GetFullPath(path))
                CurrentWorkspace = HomeWorkspaceModel.Open(path);
        }

        public void ShutDown()
        {
            CurrentWorkspace = null;
            State = DynamoModelState.NotStarted;
        }
    }
}
