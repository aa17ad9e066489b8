// Stand-in for the host's PolylineNode.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class PolylineNode : RenderNode
    {
        internal PolylineNode(IList<XYZ> points) { m_points = points; }
        private readonly IList<XYZ> m_points;
        public IList<XYZ> GetPoints() => m_points;
    }
}
