// Stand-in for the player extension's model workflows: whether the visual-programming model is busy
// running a graph.
using Dynamo.Models;

namespace DynamoPlayerExtension.Host
{
    public static class DynamoModelWorkflows
    {
        public static bool IsDynamoModelBusy(DynamoModel model) => model?.CurrentWorkspace != null && model.CurrentWorkspace.IsRunning;
    }
}
