// Stand-in for the host's Face and PlanarFace: a planar face bounded by loops of edges, the outer loop first.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class Face : GeometryObject
    {
        internal readonly List<CurveLoop> m_loops;

        internal Face(IEnumerable<CurveLoop> loops) { m_loops = loops.ToList(); }

        public IList<CurveLoop> GetEdgesAsCurveLoops() => m_loops.ToList();
    }

    public class PlanarFace : Face
    {
        internal PlanarFace(IEnumerable<CurveLoop> loops) : base(loops) { }

        public XYZ FaceNormal => m_loops[0].AreaNormal().Normalize();
    }
}
