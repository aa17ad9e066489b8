// Stand-in for the host's NurbSpline.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class NurbSpline : PolylineCurve
    {
        /// <summary>
        /// The curve follows the polyline through its control points and ignores weights, unlike a
        /// true NURBS curve.
        /// </summary>
        private NurbSpline(IList<XYZ> controlPoints, IList<double> weights) : base(controlPoints) { Weights = weights?.ToList() ?? new List<double>(); }
        public IList<XYZ> CtrlPoints => m_points.ToList();
        public IList<double> Weights { get; }
        public int Degree => 3;
        public static NurbSpline CreateCurve(IList<XYZ> controlPoints, IList<double> weights) => new NurbSpline(controlPoints, weights);
        public static Curve CreateCurve(HermiteSpline hermite) => new NurbSpline(hermite.ControlPoints, null);
        internal override Curve Transformed(Transform t) => new NurbSpline(m_points.Select(t.OfPoint).ToList(), Weights);
    }
}
