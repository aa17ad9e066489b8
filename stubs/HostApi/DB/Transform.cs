// Stand-in for the host's Transform: a rigid 3D transform (origin and three basis vectors).
using System;

namespace Autodesk.Revit.DB
{
    public class Transform : APIObject
    {
        public Transform(Transform source)
        {
            Origin = source.Origin; BasisX = source.BasisX; BasisY = source.BasisY; BasisZ = source.BasisZ;
        }

        private Transform(XYZ origin, XYZ x, XYZ y, XYZ z) { Origin = origin; BasisX = x; BasisY = y; BasisZ = z; }

        public XYZ Origin { get; set; }
        public XYZ BasisX { get; set; }
        public XYZ BasisY { get; set; }
        public XYZ BasisZ { get; set; }

        public static Transform Identity => new Transform(XYZ.Zero, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);
        public bool IsIdentity => Origin.IsZeroLength() && BasisX.IsAlmostEqualTo(XYZ.BasisX) && BasisY.IsAlmostEqualTo(XYZ.BasisY) && BasisZ.IsAlmostEqualTo(XYZ.BasisZ);
        public bool IsTranslation => BasisX.IsAlmostEqualTo(XYZ.BasisX) && BasisY.IsAlmostEqualTo(XYZ.BasisY) && BasisZ.IsAlmostEqualTo(XYZ.BasisZ);
        public double Scale => BasisX.GetLength();
        /// <summary>
        /// Only X·Y, Y·Z and the lengths of X and Y are checked here; Revit also needs X
        /// perpendicular to Z and Z of the same length.
        /// </summary>
        public bool IsConformal => System.Math.Abs(BasisX.DotProduct(BasisY)) < 1e-9 && System.Math.Abs(BasisY.DotProduct(BasisZ)) < 1e-9 && System.Math.Abs(BasisX.GetLength() - BasisY.GetLength()) < 1e-9;

        public Transform ScaleBasis(double scale) => new Transform(Origin, BasisX * scale, BasisY * scale, BasisZ * scale);

        public static Transform CreateTranslation(XYZ v) => new Transform(v, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);

        public static Transform CreateRotation(XYZ axis, double angle) => CreateRotationAtPoint(axis, angle, XYZ.Zero);

        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
        {
            XYZ k = axis.Normalize();
            Func<XYZ, XYZ> rot = v => v * Math.Cos(angle) + k.CrossProduct(v) * Math.Sin(angle) + k * (k.DotProduct(v) * (1 - Math.Cos(angle)));
            XYZ o = origin - rot(origin);
            return new Transform(o, rot(XYZ.BasisX), rot(XYZ.BasisY), rot(XYZ.BasisZ));
        }

        public XYZ OfVector(XYZ v) => BasisX * v.X + BasisY * v.Y + BasisZ * v.Z;
        public XYZ OfPoint(XYZ p) => Origin + OfVector(p);

        public Transform Multiply(Transform right) =>
            new Transform(OfPoint(right.Origin), OfVector(right.BasisX), OfVector(right.BasisY), OfVector(right.BasisZ));

        public static Transform operator *(Transform left, Transform right) => left.Multiply(right);

        public Transform Inverse
        {
            get
            {
                // Inverse of the 3x3 basis matrix by its adjugate, then the origin moved back.
                XYZ c0 = BasisY.CrossProduct(BasisZ), c1 = BasisZ.CrossProduct(BasisX), c2 = BasisX.CrossProduct(BasisY);
                // A singular basis gives det 0 here, so the divisions yield infinite or NaN
                // values; Revit throws for a transform that cannot be inverted.
                double det = BasisX.DotProduct(c0);
                XYZ ix = new XYZ(c0.X, c1.X, c2.X) / det, iy = new XYZ(c0.Y, c1.Y, c2.Y) / det, iz = new XYZ(c0.Z, c1.Z, c2.Z) / det;
                var inv = new Transform(XYZ.Zero, ix, iy, iz);
                inv.Origin = -inv.OfVector(Origin);
                return inv;
            }
        }

        public bool AlmostEqual(Transform o) => Origin.IsAlmostEqualTo(o.Origin) && BasisX.IsAlmostEqualTo(o.BasisX) && BasisY.IsAlmostEqualTo(o.BasisY) && BasisZ.IsAlmostEqualTo(o.BasisZ);
    }
}
