// Stand-in for the visual-programming host's HomeWorkspaceModel: an open graph and its nodes, and
// running it. The stand-in's graph file holds one node a line: id, class (an assembly-qualified type
// name; an unknown one is a plain node), name, and "input" for a node set as input, tab-separated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dynamo.Graph.Nodes;

namespace Dynamo.Graph.Workspaces
{
    public class HomeWorkspaceModel
    {
        private HomeWorkspaceModel(string fileName, List<NodeModel> nodes)
        {
            FileName = fileName;
            Nodes = nodes;
        }

        public string FileName { get; }

        public IEnumerable<NodeModel> Nodes { get; }

        public bool IsRunning { get; private set; }

        public int RunCount { get; private set; }

        /// <summary>Evaluates every node in order.</summary>
        public void Run()
        {
            IsRunning = true;
            try
            {
                foreach (NodeModel node in Nodes)
                    node.Evaluate();
                RunCount++;
            }
            finally { IsRunning = false; }
        }

        internal static HomeWorkspaceModel Open(string path)
        {
            var nodes = new List<NodeModel>();
            foreach (string line in File.ReadAllLines(path).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")))
            {
                string[] f = line.Split('\t');
                if (f.Length < 3 || !Guid.TryParse(f[0], out Guid id))
                    throw new InvalidDataException("Not a graph line: " + line);
                Type type = Type.GetType(f[1]);
                var node = type != null && typeof(NodeModel).IsAssignableFrom(type) ? (NodeModel)Activator.CreateInstance(type) : new NodeModel();
                node.GUID = id;
                node.Name = f[2];
                node.IsSetAsInput = f.Length > 3 && f[3] == "input";
                nodes.Add(node);
            }
            return new HomeWorkspaceModel(Path.GetFullPath(path), nodes);
        }
    }
}
