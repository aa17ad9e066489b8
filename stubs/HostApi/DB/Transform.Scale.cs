// Stand-in for the host's Transform: scaling and the conformal test.
using System;

namespace Autodesk.Revit.DB
{
    public partial class Transform
    {
        public bool IsConformal
        {
            get
            {
                double s = BasisX.GetLength();
                return Math.Abs(BasisY.GetLength() - s) < 1e-9 && Math.Abs(BasisZ.GetLength() - s) < 1e-9 &&
                       Math.Abs(BasisX.DotProduct(BasisY)) < 1e-9 && Math.Abs(BasisY.DotProduct(BasisZ)) < 1e-9 && Math.Abs(BasisZ.DotProduct(BasisX)) < 1e-9;
            }
        }

        public Transform ScaleBasis(double scale) => new Transform(Origin, BasisX * scale, BasisY * scale, BasisZ * scale);
    }
}
