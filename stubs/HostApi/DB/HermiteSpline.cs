// Stand-in for the host's HermiteSpline.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class HermiteSpline : PolylineCurve
    {
        private HermiteSpline(IList<XYZ> points) : base(points) { }
        public IList<XYZ> ControlPoints => m_points.ToList();
        /// <summary>
        /// The periodic argument is ignored here. IsPeriodic depends only on whether the first and
        /// last points coincide.
        /// </summary>
        public static HermiteSpline Create(IList<XYZ> controlPoints, bool periodic) => new HermiteSpline(controlPoints);
        internal override Curve Transformed(Transform t) => new HermiteSpline(m_points.Select(t.OfPoint).ToList());
    }
}
