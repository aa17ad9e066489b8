// Stand-in for the host's Face: a face bounded by loops of edges, the outer loop first.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Face
    {
        internal readonly List<CurveLoop> m_loops;

        internal Face(IEnumerable<CurveLoop> loops)
        {
            m_loops = loops.ToList();
            EdgeLoops = m_loops.SelectMany(l => l.Select(c => new Edge(c))).ToList();
            Area = m_loops[0].AreaNormal().GetLength() / 2 - m_loops.Skip(1).Sum(l => l.AreaNormal().GetLength() / 2);
        }
    }

    public partial class PlanarFace
    {
        internal PlanarFace(IEnumerable<CurveLoop> loops) : base(loops)
        {
            FaceNormal = m_loops[0].AreaNormal().Normalize();
            Origin = m_loops[0].First().GetEndPoint(0);
        }
    }
}
