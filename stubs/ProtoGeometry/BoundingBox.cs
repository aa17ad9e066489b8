// Stand-in for the visual-programming host's geometry kernel: an axis-aligned box.
using System;

namespace Autodesk.DesignScript.Geometry
{
    public class BoundingBox : IDisposable
    {
        internal BoundingBox(Point min, Point max) { MinPoint = min; MaxPoint = max; }

        public Point MinPoint { get; }
        public Point MaxPoint { get; }

        public bool Contains(Point point) =>
            point.X >= MinPoint.X - Vector.Tolerance && point.X <= MaxPoint.X + Vector.Tolerance &&
            point.Y >= MinPoint.Y - Vector.Tolerance && point.Y <= MaxPoint.Y + Vector.Tolerance &&
            point.Z >= MinPoint.Z - Vector.Tolerance && point.Z <= MaxPoint.Z + Vector.Tolerance;

        public Cuboid ToCuboid() => new Cuboid(MinPoint, MaxPoint);

        /// <summary>
        /// Does nothing in this stub, unlike ProtoGeometry, where Dispose frees the kernel's
        /// object.
        /// </summary>
        public void Dispose() { }

        public override string ToString() => "BoundingBox(MinPoint = " + MinPoint + ", MaxPoint = " + MaxPoint + ")";
    }
}
