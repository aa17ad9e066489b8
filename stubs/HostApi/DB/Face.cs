// Stand-in for the host's Face.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Face : GeometryObject
    {
        internal Face(double area, IEnumerable<Edge> edges) { Area = area; EdgeLoops = edges.ToList(); }
        public double Area { get; }
        public IList<CurveLoop> GetEdgesAsCurveLoops() => m_loops?.ToList() ?? new List<CurveLoop> { CurveLoop.Create(EdgeLoops.Select(e => e.AsCurve()).ToList()) };
        internal List<Edge> EdgeLoops { get; }
        public Reference Reference { get; internal set; }
    }
}
