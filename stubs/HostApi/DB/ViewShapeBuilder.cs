// Stand-in for the host's ViewShapeBuilder.

namespace Autodesk.Revit.DB
{
    public class ViewShapeBuilder : ShapeBuilder
    {
        public ViewShapeBuilder(DirectShapeTargetViewType viewType) { ViewType = viewType; }
        public DirectShapeTargetViewType ViewType { get; }
        public void AddCurve(Curve curve) => m_shape.Add(curve);
        public void AddPoint(Point point) => m_shape.Add(point);
    }
}
