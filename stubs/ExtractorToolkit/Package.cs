// Stand-in for the native export toolkit's output package: keeps geometry, materials, the instance tree
// and views, and writes them as a folder of JSON files.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExtractorToolkitInterop;
using Newtonsoft.Json;

namespace autodesk.cloudplatform.package
{
    public class PackageState
    {
        public string Name;
        public List<object> Geometries = new List<object>();
        public List<object> Fragments = new List<object>();
        public List<object> Materials = new List<object>();
        public List<object> Cameras = new List<object>();
        public List<string> Resources = new List<string>();
        public float[] BoundingBox;
        public TreeNodeState Root;
    }

    public struct Package
    {
        private int m_handle;

        private PackageState State => (PackageState)std.Native.State(m_handle);

        public static unsafe Package* Create(string name) => std.Native.New<Package>(new PackageState { Name = name });

        public unsafe void SetInstanceTreeRoot(InstanceTreeNode* root) => State.Root = root->State;

        /// <summary>
        /// Adds a triangle mesh and returns its index.
        /// </summary>
        public int AddGeometry(float[] vertices, int[] indices)
        {
            State.Geometries.Add(new { vertices, indices });
            return State.Geometries.Count - 1;
        }

        /// <summary>
        /// Places a geometry with a material and a 4x3 transform; returns the fragment's index.
        /// </summary>
        public int AddFragment(int geometry, int material, float[] transform, ulong dbId)
        {
            State.Fragments.Add(new { geometry, material, transform, dbId });
            return State.Fragments.Count - 1;
        }

        public int AddMaterial(string name, float[] color, float transparency)
        {
            State.Materials.Add(new { name, color, transparency });
            return State.Materials.Count - 1;
        }

        public void AddCamera(CameraInformation camera)
        {
            State.Cameras.Add(new
            {
                position = Vector(camera.CameraPosition), forward = Vector(camera.ForwardDirection), up = Vector(camera.UpDirection),
                camera.FOV, camera.IsPerspective, camera.AspectRatio, camera.OrthoHeight, camera.TargetDistance,
            });
        }

        public void SetBoundingBox(Float3 min, Float3 max) => State.BoundingBox = Vector(min).Concat(Vector(max)).ToArray();

        /// <summary>
        /// Adds a file that is written beside the package's own, such as the property database.
        /// </summary>
        public void AddResource(string path) => State.Resources.Add(path);

        /// <summary>
        /// Writes the package into folder and returns the paths written.
        /// </summary>
        public List<string> Save(string folder)
        {
            Directory.CreateDirectory(folder);
            var s = State;
            var written = new List<string>();
            void Write(string file, object content)
            {
                var path = Path.Combine(folder, file);
                File.WriteAllText(path, JsonConvert.SerializeObject(content));
                written.Add(path);
            }
            Write("geometry.json", s.Geometries);
            Write("fragments.json", s.Fragments);
            Write("materials.json", s.Materials);
            Write("cameras.json", s.Cameras);
            Write("instancetree.json", Tree(s.Root));
            Write("manifest.json", new { name = s.Name, boundingBox = s.BoundingBox, files = written.Select(Path.GetFileName).ToList(), resources = s.Resources.Select(Path.GetFileName).ToList() });
            foreach (var resource in s.Resources.Where(File.Exists))
            {
                var target = Path.Combine(folder, Path.GetFileName(resource));
                if (Path.GetFullPath(resource) != Path.GetFullPath(target))
                    File.Copy(resource, target, true);
            }
            return written;
        }

        private static float[] Vector(Float3 v) => new[] { v.Get(0), v.Get(1), v.Get(2) };

        private static object Tree(TreeNodeState node) =>
            node == null ? null : new { name = node.Name, dbId = node.DbId, fragments = node.Fragments, children = node.Children.Select(Tree).ToList() };
    }
}
