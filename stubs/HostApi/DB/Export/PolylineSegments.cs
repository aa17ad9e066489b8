// Stand-in for the host's PolylineSegments.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class PolylineSegments : RenderNode
    {
        internal PolylineSegments(IList<XYZ> points) { m_points = points; }
        private readonly IList<XYZ> m_points;
        public IList<XYZ> GetVertices() => m_points;
    }
}
