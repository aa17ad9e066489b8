// Stand-in for the host's CurveNode.

namespace Autodesk.Revit.DB
{
    public class CurveNode : RenderNode
    {
        internal CurveNode(Curve curve) { m_curve = curve; }
        private readonly Curve m_curve;
        public Curve GetCurve() => m_curve;
    }
}
