// Stand-in for the visual-programming host's geometry kernel: a frame of an origin and three axes.
using System;

namespace Autodesk.DesignScript.Geometry
{
    public class CoordinateSystem : IDisposable
    {
        internal CoordinateSystem(Point origin, Vector x, Vector y, Vector z) { Origin = origin; XAxis = x; YAxis = y; ZAxis = z; }

        public Point Origin { get; }
        public Vector XAxis { get; }
        public Vector YAxis { get; }
        public Vector ZAxis { get; }

        public static CoordinateSystem Identity() => new CoordinateSystem(new Point(0, 0, 0), Vector.XAxis(), Vector.YAxis(), Vector.ZAxis());

        public CoordinateSystem Rotate(Point origin, Vector axis, double degrees) => Map(Affine.Rotation(origin, axis, degrees));

        public CoordinateSystem Mirror(Plane mirrorPlane) => Map(Affine.Mirror(mirrorPlane));

        private CoordinateSystem Map(Affine t) => new CoordinateSystem(t.Apply(Origin), t.ApplyVector(XAxis), t.ApplyVector(YAxis), t.ApplyVector(ZAxis));

        /// <summary>
        /// Does nothing in this stub, unlike ProtoGeometry, where Dispose frees the kernel's
        /// object.
        /// </summary>
        public void Dispose() { }

        public override string ToString() => "CoordinateSystem(Origin = " + Origin + ", XAxis = " + XAxis + ", YAxis = " + YAxis + ", ZAxis = " + ZAxis + ")";
    }
}
