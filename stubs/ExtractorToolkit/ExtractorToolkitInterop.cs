// Stand-in for the native export toolkit's interop types: views, vectors, cameras and the instance tree.
using System.Collections.Generic;

namespace ExtractorToolkitInterop
{
    /// <summary>
    /// A 2D view or sheet to publish, with what the viewer needs to place it.
    /// </summary>
    public class View2DInformation
    {
        public long Id { get; set; }
        public string UniqueId { get; set; }
        public string Name { get; set; }
        public double[] Placement { get; set; }
        public int LevelNumber { get; set; }
        public string LevelName { get; set; }
    }

    public struct Int3
    {
        public int X, Y, Z;

        public Int3(int x, int y, int z)
        {
            X = x; Y = y; Z = z;
        }
    }

    public class Float3
    {
        private readonly float[] m_v = new float[3];

        public void Set(float x, float y, float z)
        {
            m_v[0] = x; m_v[1] = y; m_v[2] = z;
        }

        public float Get(int i) => m_v[i];
    }

    public class CameraInformation
    {
        public float TargetDistance { get; set; }
        public float FOV { get; set; }
        public bool IsPerspective { get; set; }
        public Float3 CameraPosition { get; } = new Float3();
        public Float3 ForwardDirection { get; } = new Float3();
        public Float3 UpDirection { get; } = new Float3();
        public float AspectRatio { get; set; }
        public float OrthoHeight { get; set; }
    }

    /// <summary>
    /// What a node of the instance tree holds.
    /// </summary>
    public class TreeNodeState
    {
        public string Name;
        public ulong DbId;
        public TreeNodeState Parent;
        public List<TreeNodeState> Children = new List<TreeNodeState>();
        public List<int> Fragments = new List<int>();
    }

    /// <summary>
    /// A node of the package's instance tree.
    /// </summary>
    public struct InstanceTreeNode
    {
        private int m_handle;

        public TreeNodeState State => (TreeNodeState)std.Native.State(m_handle);

        public static unsafe InstanceTreeNode* Create(string name) => std.Native.New<InstanceTreeNode>(new TreeNodeState { Name = name });

        public unsafe InstanceTreeNode* AddChild(string name)
        {
            var child = std.Native.New<InstanceTreeNode>(new TreeNodeState { Name = name, Parent = State });
            State.Children.Add(child->State);
            return child;
        }

        public ulong DbId
        {
            get => State.DbId;
            set => State.DbId = value;
        }

        public void AddFragment(int fragment) => State.Fragments.Add(fragment);

        public void RemoveIfEmpty()
        {
            var s = State;
            if (s.Children.Count == 0 && s.Fragments.Count == 0)
                s.Parent?.Children.Remove(s);
        }
    }
}
