// Stand-in for the visual-programming host's NodeModel: a node of a graph with its id and name;
// an input node can be set as an input of the graph.
using System;

namespace Dynamo.Graph.Nodes
{
    public class NodeModel
    {
        public Guid GUID { get; set; } = Guid.NewGuid();

        public string Name { get; set; }

        public virtual bool IsInputNode => false;

        public bool IsSetAsInput { get; set; }

        /// <summary>Computes the node's value when its graph runs; a plain node has none.</summary>
        public virtual void Evaluate() { }
    }
}
