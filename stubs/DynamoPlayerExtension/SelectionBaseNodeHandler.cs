// Stand-in for the player extension's handler of selection nodes: any node with a Select(object)
// method (the visual-programming host's selection nodes) can be asked to select.
using System.Reflection;
using Dynamo.Graph.Nodes;

namespace DynamoPlayerExtension.Host.NodeHandlers
{
    public class SelectionBaseNodeHandler
    {
        private readonly NodeModel m_node;
        private readonly MethodInfo m_select;

        private SelectionBaseNodeHandler(NodeModel node, MethodInfo select) { m_node = node; m_select = select; }

        /// <summary>A handler for the node, or null when the node is no selection node.</summary>
        public static SelectionBaseNodeHandler Cast(NodeModel node)
        {
            MethodInfo select = node?.GetType().GetMethod("Select", new[] { typeof(object) });
            return select == null ? null : new SelectionBaseNodeHandler(node, select);
        }

        public void Select(object selectionOwner)
        {
            try { m_select.Invoke(m_node, new[] { selectionOwner }); }
            catch (TargetInvocationException e) when (e.InnerException != null) { throw e.InnerException; }
        }
    }
}
