// Stand-in for the visual-programming host's core: the library group (Create, Action, Query) a node is listed under.
using System;

namespace Dynamo.Graph.Nodes
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class NodeCategoryAttribute : Attribute
    {
        public NodeCategoryAttribute(string category) { ElementCategory = category; }

        public string ElementCategory { get; }
    }
}
