// Stand-in for the native export toolkit's memory: a native object is a block holding a handle to its managed state.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace std
{
    public static unsafe class Native
    {
        private static readonly Dictionary<int, object> Objects = new Dictionary<int, object>();
        private static int s_next;

        /// <summary>
        /// Allocates a native block for T (a struct whose one field is the handle) that points at state.
        /// </summary>
        public static T* New<T>(object state) where T : unmanaged
        {
            var p = (T*)Marshal.AllocHGlobal(sizeof(T));
            lock (Objects)
            {
                *(int*)p = ++s_next;
                Objects[s_next] = state;
            }
            return p;
        }

        public static object State(int handle)
        {
            lock (Objects)
                return Objects.TryGetValue(handle, out var o) ? o : throw new ObjectDisposedException("native object " + handle);
        }

        public static void Delete<T>(T* p) where T : unmanaged
        {
            if (p == null)
                return;
            lock (Objects)
                Objects.Remove(*(int*)p);
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    /// <summary>
    /// A block of native memory holding a text, such as a view id.
    /// </summary>
    public struct NativeMemoryBlock
    {
        private int m_handle;

        public static unsafe NativeMemoryBlock* Create(string text) => Native.New<NativeMemoryBlock>(text);

        public override string ToString() => (string)Native.State(m_handle);
    }

    /// <summary>
    /// A stack of instance tree nodes, the path from the root to the node being filled.
    /// </summary>
    public unsafe struct NodeStack
    {
        private int m_handle;

        public static NodeStack* Create() => Native.New<NodeStack>(new Stack<IntPtr>());

        private Stack<IntPtr> Nodes => (Stack<IntPtr>)Native.State(m_handle);

        public void Push(ExtractorToolkitInterop.InstanceTreeNode* node) => Nodes.Push((IntPtr)node);

        public ExtractorToolkitInterop.InstanceTreeNode* Top => (ExtractorToolkitInterop.InstanceTreeNode*)Nodes.Peek();

        /// <summary>
        /// Pops the nodes above the root and drops from the tree each one left without children or geometry.
        /// </summary>
        public void ResetEmpty()
        {
            while (Nodes.Count > 1)
                ((ExtractorToolkitInterop.InstanceTreeNode*)Nodes.Pop())->RemoveIfEmpty();
        }
    }

    /// <summary>
    /// The node stacks of an export; its first field is its main stack, so it can be used as one.
    /// </summary>
    public struct NodeStackSet
    {
        private int m_handle;

        public static unsafe NodeStackSet* Create() => (NodeStackSet*)NodeStack.Create();
    }
}
