using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Geometry;
using Jalranix.ZALRERIO.RevitGeometry;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Serializable
{
    /// <summary>
    /// Outline snapshot of a part: the corners of its solid in the part's own coordinates, seen
    /// along one axis (the wall's face for walls, the plan for floors), each corner once.
    /// </summary>
    [DataContract]
    abstract class ContourDescriptor : ItBase, DescriptorComparer
    {
        [DataMember]
        List<ItGePoint3d> Corners { get; set; }

        protected ContourDescriptor() { }

        /// <summary>
        /// flatten maps a corner in part coordinates to its place in the outline's plane.
        /// </summary>
        protected ContourDescriptor(RevitElement<Part> part, System.Func<ItGePoint3d, ItGePoint3d> flatten)
        {
            Corners = new List<ItGePoint3d>();
            Solid solid = part.getSolidForStorage(part.ecsInverse());
            if (solid == null)
                return;
            foreach (Edge edge in solid.Edges)
                foreach (var end in new[] { 0, 1 })
                {
                    var corner = flatten(edge.AsCurve().GetEndPoint(end).asPoint());
                    if (!Corners.Contains(corner))
                        Corners.Add(corner);
                }
        }

        /// <summary>
        /// A null argument or a descriptor of another type counts as equal. Otherwise both outlines
        /// must have the same corners, in any order, within tolerance.
        /// </summary>
        public bool Equals(DescriptorComparer other)
        {
            if (other == null)
                return true;

            if (this == other)
                return true;

            ContourDescriptor e1 = other as ContourDescriptor;
            if (e1 == null || e1.GetType() != GetType())
                return true;

            return Corners.Count == e1.Corners.Count && Corners.All(c => e1.Corners.Contains(c));
        }
    }

    /// <summary>Outline of a wall part in the wall's face (along and up the wall).</summary>
    [DataContract]
    class WallContourDescriptor : ContourDescriptor
    {
        public WallContourDescriptor() { }

        public WallContourDescriptor(RevitElement<Part> part)
            : base(part, p => new ItGePoint3d(p.x, 0, p.z)) { }
    }

    /// <summary>Outline of a floor part in plan.</summary>
    [DataContract]
    class FloorContourDescriptor : ContourDescriptor
    {
        public FloorContourDescriptor() { }

        public FloorContourDescriptor(RevitElement<Part> part)
            : base(part, p => new ItGePoint3d(p.x, p.y, 0)) { }
    }
}
